object PrintTreeFrame: TPrintTreeFrame
  object SettingStrMvEdit: TStrMvEdit
    Address = 'grid/setting'
  end
  object MvComponentView: TView
    ModelManager = MvComponentsModelManager
  end
  object MvEndless: TMvEndless
    Address = 'grid'
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'PrintTreeFrame.TextStrMvEdit'
      True
      'ver 3'
      ''
      40
      1
      False
      'PrintTreeFrame.NumberSpinMvEdit'
      False
      'ver 3'
      ''
      20
      2
      False
      'PrintTreeFrame.EditMvButton'
      False
      'ver 3'
      ''
      150
      0
      False
      'PrintTreeFrame.SettingStrMvEdit'
      True)
  end
  object NumberSpinMvEdit: TSpinMvEdit
    Address = 'grid/spin'
  end
  object TextStrMvEdit: TStrMvEdit
    Address = 'grid/text'
  end
end
