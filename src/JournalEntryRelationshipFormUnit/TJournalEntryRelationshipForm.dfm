object JournalEntryRelationshipForm: TJournalEntryRelationshipForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object OperatorComboBox: TComboBox
    Items.Strings = (
      ''
      'Dubbelbokföring')
  end
end
