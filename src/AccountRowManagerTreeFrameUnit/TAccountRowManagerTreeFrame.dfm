object AccountRowManagerTreeFrame: TAccountRowManagerTreeFrame
  object MvEndless: TMvEndless
    Address = '/grid'
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'AccountRowManagerTreeFrame.CaptionColumnStrMvEdit'
      True)
  end
  object CaptionColumnStrMvEdit: TStrMvEdit
    Address = '/grid/caption'
  end
  object MvComponentsView: TView
    ModelManager = MvComponentsModelManager
  end
end
