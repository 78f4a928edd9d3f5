object CashFlowVisualChangeRowFrame: TCashFlowVisualChangeRowFrame
  object CaptionStrMvEdit: TStrMvEdit
    Address = 'caption'
  end
  object View: TView
    ModelManager = ModelManager
    BaseAddress = '/base'
  end
  object IntervalStrMvEdit: TStrMvEdit
    Address = 'closing-this-year'
  end
  object ChangeSignMvCheckBox: TMvCheckBox
    Address = 'change-sign'
  end
  object StrMvEdit1: TStrMvEdit
    Address = 'opening-this-year'
  end
  object StrMvEdit2: TStrMvEdit
    Address = 'closing-last-year'
  end
  object StrMvEdit3: TStrMvEdit
    Address = 'opening-last-year'
  end
end
