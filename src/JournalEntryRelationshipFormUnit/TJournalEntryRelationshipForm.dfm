object JournalEntryRelationshipForm: TJournalEntryRelationshipForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object OperatorComboBox: TComboBox
    Items.Strings = (
      ''
      'Dubbelbokföring')
  end
end
