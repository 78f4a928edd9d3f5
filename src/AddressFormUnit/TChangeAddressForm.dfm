object ChangeAddressForm: TChangeAddressForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
