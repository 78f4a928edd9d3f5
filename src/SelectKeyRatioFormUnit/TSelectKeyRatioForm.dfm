object SelectKeyRatioForm: TSelectKeyRatioForm
  object View: TView
    ModelManager = ModelManager
  end
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object DefaultTermStrMvComboBox: TStrMvComboBox
    Address = '/base/default'
  end
  object MvEndless: TMvEndless
    Address = '/base/grid'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'SelectKeyRatioForm.KindStrMvComboBox'
      True
      'ver 3'
      ''
      200
      0
      False
      'SelectKeyRatioForm.OptionalTermStrMvComboBox'
      True)
  end
  object OptionalTermStrMvComboBox: TStrMvComboBox
    Address = '/base/grid/optional'
  end
  object KindStrMvComboBox: TStrMvComboBox
    Address = '/base/grid/kind'
  end
end
