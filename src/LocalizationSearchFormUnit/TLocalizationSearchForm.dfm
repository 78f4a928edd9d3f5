object LocalizationSearchForm: TLocalizationSearchForm
  object RadioGroup: TRadioGroup
    Items.Strings = (
      'Source'
      'Target')
  end
end
