object ExternalDocumentAddFileForm: TExternalDocumentAddFileForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
