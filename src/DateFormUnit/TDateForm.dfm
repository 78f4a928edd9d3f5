object DateForm: TDateForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object DateOperatorComboBox: TComboBox
    Items.Strings = (
      ''
      'Är'
      'Är inte'
      'Efter'
      'Fr.o.m.'
      'Före'
      'T.o.m.'
      'Inom intervallet'
      'Utanför intervallet'
      'Saknas eller är ogiltigt')
  end
  object DayNumberOperatorComboBox: TComboBox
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
  object DayNumber1ComboBox: TComboBox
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
      '18'
      '19'
      '20'
      '21'
      '22'
      '23'
      '24'
      '25'
      '26'
      '27'
      '28'
      '29'
      '30'
      '31')
  end
  object DayNumber2ComboBox: TComboBox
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
      '18'
      '19'
      '20'
      '21'
      '22'
      '23'
      '24'
      '25'
      '26'
      '27'
      '28'
      '29'
      '30'
      '31')
  end
  object PeriodOperatorComboBox: TComboBox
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
  object Period1ComboBox: TComboBox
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
  object Period2ComboBox: TComboBox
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
