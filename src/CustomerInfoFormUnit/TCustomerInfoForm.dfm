object CustomerInfoForm: TCustomerInfoForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
