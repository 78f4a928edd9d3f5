object JournalEntriesAddressSettingsForm: TJournalEntriesAddressSettingsForm
  object View1: TView
    ModelManager = ModelManager
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object AccountingObjectTypeMvEndless: TMvEndless
    Address = '/list'
    ColumData = (
      'ver 3'
      ''
      25
      0
      False
      'JournalEntriesAddressSettingsForm.OnMvCheckBox'
      True
      'ver 3'
      ''
      150
      0
      False
      'JournalEntriesAddressSettingsForm.AccountingObjectTextMvLabel'
      True
      'ver 3'
      ''
      150
      0
      False
      'JournalEntriesAddressSettingsForm.AccountingObjectTextOnReportStrMvEdit'
      True
      'ver 3'
      ''
      50
      0
      False
      'JournalEntriesAddressSettingsForm.WidthIntMvEdit'
      True
      'ver 3'
      ''
      80
      0
      False
      'JournalEntriesAddressSettingsForm.ColumnAlignmentStrMvComboBox'
      True)
  end
  object OnMvCheckBox: TMvCheckBox
    Address = '/list/on'
  end
  object AccountingObjectTextOnReportStrMvEdit: TStrMvEdit
    Address = '/list/text-on-report'
  end
  object AccountingObjectTextMvLabel: TMvLabel
    Address = '/list/text'
  end
  object ColumnAlignmentStrMvComboBox: TStrMvComboBox
    Address = '/list/alignment'
    Items.Strings = (
      'Vänster'
      'Höger')
  end
  object WidthIntMvEdit: TIntMvEdit
    Address = '/list/width'
  end
end
