object TextForm: TTextForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object OperatorComboBox: TComboBox
    Items.Strings = (
      ''
      'Är'
      'Är inte'
      'Innehåller'
      'Innehåller inte'
      'Börjar med'
      'Börjar inte med'
      'Slutar med'
      'Slutar inte med'
      'Större än'
      'Minst'
      'Mindre än'
      'Högst')
  end
end
