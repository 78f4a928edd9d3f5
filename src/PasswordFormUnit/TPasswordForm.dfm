object PasswordForm: TPasswordForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
