object SelectTemplateFileName: TSelectTemplateFileName
  object OkButton: TButton
    ModalResult = mrOk
  end
end
