object JournalEntryFormFrame2: TJournalEntryFormFrame2
  object JournalEntryIdStrMvEdit: TStrMvEdit
    Address = 'number'
  end
  object JournalIdStrMvComboBox: TStrMvComboBox
    Address = 'serie'
  end
  object JournalEntryDateMvEdit: TDateMvEdit
    Address = 'date'
  end
  object JournalEntryTextStrMvEdit: TStrMvEdit
    Address = 'journaltext'
  end
  object View: TView
    BaseAddress = '/root'
  end
end
