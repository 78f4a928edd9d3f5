object ExternalDocumentEditLinkedDocumentForm: TExternalDocumentEditLinkedDocumentForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
