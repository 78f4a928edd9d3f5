object ClosingAccImportDlg: TClosingAccImportDlg
  object OkButton: TButton
    ModalResult = mrOk
  end
end
