object AmountForm: TAmountForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object AmountDebitCreditComboBox: TComboBox
    Items.Strings = (
      'Belopp'
      'Belopp i debet'
      'Belopp i kredit')
  end
  object OperatorComboBox: TComboBox
    Items.Strings = (
      ''
      'Är'
      'Är inte'
      'Större än'
      'Minst'
      'Mindre än'
      'Högst'
      'Inom intervallet'
      'Utanför intervallet')
  end
end
