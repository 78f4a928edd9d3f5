object ExternalDocumentReferenceForm: TExternalDocumentReferenceForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
