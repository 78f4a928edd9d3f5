object RowAttributesFrame: TRowAttributesFrame
  object RowAttributeMvEndless: TMvEndless
    Address = 'row-attributes'
  end
  object View: TView
    ModelManager = ModelManager
    BaseAddress = '/base'
  end
end
