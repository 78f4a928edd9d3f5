object LogoSettingsForm: TLogoSettingsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
