object NoTextImportForm: TNoTextImportForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
