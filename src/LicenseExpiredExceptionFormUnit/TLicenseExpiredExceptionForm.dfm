object LicenseExpiredExceptionForm: TLicenseExpiredExceptionForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
