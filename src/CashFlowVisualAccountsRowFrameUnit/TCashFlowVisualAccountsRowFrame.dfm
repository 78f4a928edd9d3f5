object CashFlowVisualAccountsRowFrame: TCashFlowVisualAccountsRowFrame
  object View: TView
    ModelManager = ModelManager
    BaseAddress = '/base'
  end
  object CaptionStrMvEdit: TStrMvEdit
    Address = 'caption'
  end
  object ChangeSignMvCheckBox: TMvCheckBox
    Address = 'change-sign'
  end
  object IntervalStrMvEdit: TStrMvEdit
    Address = 'interval'
  end
  object OldYearsMvCheckBox: TMvCheckBox
    Address = 'old-years'
  end
end
