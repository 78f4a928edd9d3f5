object NoSelectTemplateFileName: TNoSelectTemplateFileName
  object OKButton: TButton
    ModalResult = mrOk
  end
end
