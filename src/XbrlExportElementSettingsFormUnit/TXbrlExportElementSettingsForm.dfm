object XbrlExportElementSettingsForm: TXbrlExportElementSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
