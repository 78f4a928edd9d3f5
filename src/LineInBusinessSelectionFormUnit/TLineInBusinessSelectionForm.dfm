object LineInBusinessSelectionForm: TLineInBusinessSelectionForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
