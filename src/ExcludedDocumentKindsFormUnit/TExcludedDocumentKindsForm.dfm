object ExcludedDocumentKindsForm: TExcludedDocumentKindsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object NoExcludedButton: TButton
    ModalResult = mrYes
  end
end
