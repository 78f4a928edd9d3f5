object ChangeFormAddressesForm: TChangeFormAddressesForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
