object SmtpSettingsForm: TSmtpSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
