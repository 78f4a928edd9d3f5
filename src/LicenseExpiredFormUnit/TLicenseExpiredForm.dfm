object LicenseExpiredForm: TLicenseExpiredForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
