object UserNameAndPasswordForm: TUserNameAndPasswordForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
