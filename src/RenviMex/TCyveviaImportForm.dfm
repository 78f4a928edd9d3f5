object CyveviaImportForm: TCyveviaImportForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
