object ChangeAccountNoDlg: TChangeAccountNoDlg
  object OkButton: TButton
    ModalResult = mrOk
  end
end
