object ImportFromDlg_DKForm: TImportFromDlg_DKForm
  object Button2: TButton
    ModalResult = mrCancel
  end
end
