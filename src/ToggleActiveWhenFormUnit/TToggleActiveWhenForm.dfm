object ToggleActiveWhenForm: TToggleActiveWhenForm
  object OptionsRadioGroup: TRadioGroup
    Items.Strings = (
      'Flytta all information till %s'
      'Radera all information'
      'Behåll all information')
  end
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
