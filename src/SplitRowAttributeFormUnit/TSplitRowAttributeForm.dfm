object SplitRowAttributeForm: TSplitRowAttributeForm
  object View: TView
    ModelManager = ModelManager
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object MvEndless: TMvEndless
    Address = '/base/endless'
    ColumData = (
      'ver 3'
      ''
      120
      0
      False
      'SplitRowAttributeForm.YearStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'SplitRowAttributeForm.CurrentFloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'SplitRowAttributeForm.MovedFloatMvEdit'
      True)
  end
  object CurrentFloatMvEdit: TFloatMvEdit
    Address = '/base/endless/current'
  end
  object YearStrMvEdit: TStrMvEdit
    Address = '/base/endless/year'
  end
  object MovedFloatMvEdit: TFloatMvEdit
    Address = '/base/endless/moved'
  end
  object RowComboBox: TStrMvComboBox
    Address = '/base/combo'
  end
end
