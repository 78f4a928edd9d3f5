object LocalizationFrame: TLocalizationFrame
  object MvEndless: TMvEndless
    Address = 'grid'
    ColumData = (
      'ver 3'
      ''
      20
      2
      False
      'LocalizationFrame.SelectionMvCheckBox'
      False
      'ver 3'
      ''
      150
      0
      False
      'LocalizationFrame.AddressStrMvEdit'
      True
      'ver 3'
      ''
      200
      0
      True
      'LocalizationFrame.SourceStrMvEdit'
      True
      'ver 3'
      ''
      200
      0
      True
      'LocalizationFrame.TargetStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'LocalizationFrame.StatusStrMvComboBox'
      True)
  end
  object View: TView
    ModelManager = ModelManager
    BaseAddress = '/base'
  end
  object AddressStrMvEdit: TStrMvEdit
    Address = 'grid/address'
  end
  object SourceStrMvEdit: TStrMvEdit
    Address = 'grid/source'
  end
  object TargetStrMvEdit: TStrMvEdit
    Address = 'grid/target'
  end
  object StatusStrMvComboBox: TStrMvComboBox
    Address = 'grid/status'
  end
  object SelectionMvCheckBox: TMvCheckBox
    Address = 'grid/selected'
  end
end
