object LicenseInformationForm: TLicenseInformationForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
