object TiPasswordDlg: TTiPasswordDlg
  object OKBtn: TButton
    ModalResult = mrOk
  end
  object CancelBtn: TButton
    ModalResult = mrCancel
  end
end
