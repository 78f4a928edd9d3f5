object PDFSettingsForm: TPDFSettingsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
