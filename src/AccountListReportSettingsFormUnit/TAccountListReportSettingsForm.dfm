object AccountListReportSettingsForm: TAccountListReportSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
