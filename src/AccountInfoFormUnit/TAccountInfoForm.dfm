object AccountInfoForm: TAccountInfoForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
