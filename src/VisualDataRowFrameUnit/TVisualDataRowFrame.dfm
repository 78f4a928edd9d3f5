object VisualDataRowFrame: TVisualDataRowFrame
  object View: TView
    ModelManager = ModelManager
    BaseAddress = '/base'
  end
  object CaptionStrMvEdit: TStrMvEdit
    Address = 'caption'
  end
  object IntervalMvEndless: TMvEndless
    Address = 'intervalls'
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'VisualDataRowFrame.StrMvEdit'
      True)
  end
  object StrMvEdit: TStrMvEdit
    Address = 'intervalls/intervall'
  end
  object SumMvCheckBox: TMvCheckBox
    Address = 'sum'
  end
  object TotalSumMvCheckBox: TMvCheckBox
    Address = 'total-sum'
  end
end
