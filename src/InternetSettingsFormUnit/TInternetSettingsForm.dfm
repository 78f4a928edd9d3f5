object InternetSettingsForm: TInternetSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
