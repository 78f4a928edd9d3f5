object AuditStepFrame: TAuditStepFrame
  object View1: TView
    ModelManager = TmpModelManager
  end
  object TimeOfControlTextMvLabel: TMvLabel
    Address = 'tmp/text'
  end
  object TimeOfControlMvEndless: TMvEndless
    Address = 'tmp'
    ColumData = (
      'ver 3'
      ''
      20
      2
      False
      'AuditStepFrame.TimeOfControlMvCheckBox'
      False
      'ver 3'
      ''
      200
      0
      False
      'AuditStepFrame.TimeOfControlTextMvLabel'
      True
      'ver 3'
      ''
      60
      1
      False
      'AuditStepFrame.PeriodStrMvEdit'
      False
      'ver 3'
      ''
      90
      1
      False
      'AuditStepFrame.AmountStrMvEdit'
      False)
  end
  object TimeOfControlMvCheckBox: TMvCheckBox
    Address = 'tmp/on'
  end
  object PeriodStrMvEdit: TStrMvEdit
    Address = 'tmp/period'
  end
  object AmountStrMvEdit: TStrMvEdit
    Address = 'tmp/amount'
  end
  object DownButton: TButton
    OnClick = UpButtonClick
  end
  object MarkComboBox: TComboBox
    Items.Strings = (
      'Alla'
      'Ej markerade'
      'Markerade')
    OnChange = FulFillComboBoxChange
  end
end
