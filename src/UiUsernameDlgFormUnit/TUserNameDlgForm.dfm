object UserNameDlgForm: TUserNameDlgForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
