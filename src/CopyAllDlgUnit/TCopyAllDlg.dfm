object CopyAllDlg: TCopyAllDlg
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
