object EditAccountIdsAddressForm: TEditAccountIdsAddressForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
