object PrintReportGeneratorSettingsForm: TPrintReportGeneratorSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
