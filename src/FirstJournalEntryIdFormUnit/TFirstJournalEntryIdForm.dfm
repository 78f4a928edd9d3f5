object FirstJournalEntryIdForm: TFirstJournalEntryIdForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
