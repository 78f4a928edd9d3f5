object AptaSelectionQueryForm: TAptaSelectionQueryForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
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
  object JournalEntryIdOperatorComboBox: TComboBox
    Items.Strings = (
      ''
      'Är'
      'Är inte'
      'Större än'
      'Minst'
      'Mindre än'
      'Högst'
      'Inom intervallet'
      'Utanför intervallet'
      'Dubblett')
  end
  object JournalEntryTextOperatorComboBox: TComboBox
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
  object LedgerEntryTextComboBox: TComboBox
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
  object JournalEntryDateOperatorComboBox: TComboBox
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
  object JournalEntryDayNumberOperatorComboBox: TComboBox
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
  object JournalEntryDayNumber1ComboBox: TComboBox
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
  object JournalEntryDayNumber2ComboBox: TComboBox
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
  object JournalEntryPeriodOperatorComboBox: TComboBox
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
  object JournalEntryPeriod1ComboBox: TComboBox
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
  object JournalEntryPeriod2ComboBox: TComboBox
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
  object LedgerEntryDateOperatorComboBox: TComboBox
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
  object LedgerEntryDayNumberOperatorComboBox: TComboBox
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
  object LedgerEntryDayNumber1ComboBox: TComboBox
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
  object LedgerEntryDayNumber2ComboBox: TComboBox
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
  object LedgerEntryPeriodOperatorComboBox: TComboBox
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
  object LedgerEntryPeriod1ComboBox: TComboBox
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
  object LedgerEntryPeriod2ComboBox: TComboBox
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
  object AmountDebitCreditComboBox: TComboBox
    Items.Strings = (
      'Belopp'
      'Belopp i debet'
      'Belopp i kredit')
  end
end
