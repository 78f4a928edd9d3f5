object TiPasswordDlg: TTiPasswordDlg
  object OKBtn: TButton
    ModalResult = mrOk
  end
end
