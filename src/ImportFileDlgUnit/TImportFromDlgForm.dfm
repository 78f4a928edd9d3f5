object ImportFromDlgForm: TImportFromDlgForm
  object Button2: TButton
    ModalResult = mrCancel
  end
end
