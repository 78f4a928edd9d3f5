object FileImportForm: TFileImportForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
