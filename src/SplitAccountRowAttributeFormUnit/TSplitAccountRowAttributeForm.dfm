object SplitAccountRowAttributeForm: TSplitAccountRowAttributeForm
  object View: TView
    ModelManager = ModelManager
  end
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object RowComboBox: TStrMvComboBox
    Address = '/base/combo'
  end
  object MvEndless: TMvEndless
    Address = '/base/endless'
    ColumData = (
      'ver 3'
      ''
      120
      0
      False
      'SplitAccountRowAttributeForm.YearStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'SplitAccountRowAttributeForm.CurrentFloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'SplitAccountRowAttributeForm.MovedFloatMvEdit'
      True
      'ver 3'
      ''
      40
      0
      False
      'SplitAccountRowAttributeForm.AllMvCheckBox'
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
  object AllMvCheckBox: TMvCheckBox
    Address = '/base/endless/all'
  end
end
