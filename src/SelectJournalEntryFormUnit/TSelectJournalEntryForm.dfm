object SelectJournalEntryForm: TSelectJournalEntryForm
  object SelectJournalEntryButton: TButton
    Action = SelectJournalEntryAction
  end
  object CancelJournalEntryButton: TButton
    Action = CancelJournalEntryAction
  end
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
