object AptaTestQueryForm: TAptaTestQueryForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object BaseAccountLedgerTypeComboBox: TComboBox
    Items.Strings = (
      'Belopp'
      'Belopp i debet'
      'Belopp i kredit')
  end
  object JournalIdOperatorComboBox: TComboBox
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
  object StartPeriodComboBox: TComboBox
    Items.Strings = (
      '1'
      '2'
      '3'
      '4'
      '5'
      '6'
      '7'
      '8'
      '9'
      '10'
      '11'
      '12'
      '13'
      '14'
      '15'
      '16'
      '17'
      '18')
  end
  object EndPeriodComboBox: TComboBox
    Items.Strings = (
      '1'
      '2'
      '3'
      '4'
      '5'
      '6'
      '7'
      '8'
      '9'
      '10'
      '11'
      '12'
      '13'
      '14'
      '15'
      '16'
      '17'
      '18')
  end
end
