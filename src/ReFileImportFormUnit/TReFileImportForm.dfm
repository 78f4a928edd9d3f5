object ReFileImportForm: TReFileImportForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
