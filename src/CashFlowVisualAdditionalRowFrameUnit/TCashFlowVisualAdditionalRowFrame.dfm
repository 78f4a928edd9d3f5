object CashFlowVisualAdditionalRowFrame: TCashFlowVisualAdditionalRowFrame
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
  object RowStrMvComboBox: TStrMvComboBox
    Address = 'row'
  end
end
