object WpTextLogoDlg: TWpTextLogoDlg
  object btnCancel: TButton
    ModalResult = mrCancel
  end
end
