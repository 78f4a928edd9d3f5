object CashFlowVisualManualEntryRowFrame: TCashFlowVisualManualEntryRowFrame
  object View: TView
    ModelManager = ModelManager
    BaseAddress = '/base'
  end
  object CaptionStrMvEdit: TStrMvEdit
    Address = 'caption'
  end
  object ThisYearFloatMvEdit: TFloatMvEdit
    Address = 'this-year'
  end
  object LastYearFloatMvEdit: TFloatMvEdit
    Address = 'last-year'
  end
end
