object ExternalDocumentEditEmbeddedDocumentForm: TExternalDocumentEditEmbeddedDocumentForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
