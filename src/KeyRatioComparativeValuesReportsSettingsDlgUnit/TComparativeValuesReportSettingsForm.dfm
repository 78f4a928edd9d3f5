object ComparativeValuesReportSettingsForm: TComparativeValuesReportSettingsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
