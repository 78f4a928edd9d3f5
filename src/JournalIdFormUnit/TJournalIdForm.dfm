object JournalIdForm: TJournalIdForm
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
      'Större än'
      'Minst'
      'Mindre än'
      'Högst'
      'Inom intervallet'
      'Utanför intervallet')
  end
end
