object SelectHelpTextOptionsForm: TSelectHelpTextOptionsForm
  object HelpOptionsRadioGroup: TRadioGroup
    Items.Strings = (
      'Beskrivning utan hjälptext'
      'Beskrivning med hjälptext'
      'Blankett med hjälptext')
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
