object ExcludedDocumentKindsForm: TExcludedDocumentKindsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object NoExcludedButton: TButton
    ModalResult = mrYes
  end
end
