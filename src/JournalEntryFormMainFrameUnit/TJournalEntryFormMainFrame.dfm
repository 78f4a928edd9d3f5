object JournalEntryFormMainFrame: TJournalEntryFormMainFrame
  object DiffNumericMvLabel: TNumericMvLabel
    Address = 'difference'
  end
  object LEMvEndless: TMvEndless
    Address = 'ledgers'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    OnDeleteEndlessRow = LEMvEndlessDeleteEndlessRow
    ColumData = (
      'ver 3'
      ''
      70
      0
      False
      'JournalEntryFormMainFrame.AccountIdStrMvEdit'
      True
      'ver 3'
      ''
      250
      0
      False
      'JournalEntryFormMainFrame.TextStrMvEdit'
      True
      'ver 3'
      ''
      90
      1
      False
      'JournalEntryFormMainFrame.DebitFloatMvEdit'
      True
      'ver 3'
      ''
      90
      1
      False
      'JournalEntryFormMainFrame.CreditFloatMvEdit'
      True)
  end
  object AccountIdStrMvEdit: TStrMvEdit
    Address = 'ledgers/accountid'
  end
  object TextStrMvEdit: TStrMvEdit
    Address = 'ledgers/text'
  end
  object DebitFloatMvEdit: TFloatMvEdit
    Address = 'ledgers/debit'
  end
  object CreditFloatMvEdit: TFloatMvEdit
    Address = 'ledgers/credit'
  end
  object DebitSumNumericMvLabel: TNumericMvLabel
    Address = 'debitsum'
  end
  object CreditSumNumericMvLabel: TNumericMvLabel
    Address = 'creditsum'
  end
  object View: TView
    BaseAddress = '/root'
  end
end
