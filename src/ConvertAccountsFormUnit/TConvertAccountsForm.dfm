object ConvertAccountsForm: TConvertAccountsForm
  object View: TView
    ModelManager = ModelManager
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object MvEndless: TMvEndless
    Address = '/base/grid'
    ColumData = (
      'ver 3'
      ''
      70
      0
      False
      'ConvertAccountsForm.AccountStrMvEdit'
      True
      'ver 3'
      ''
      200
      0
      False
      'ConvertAccountsForm.AccountNameStrMvEdit'
      True
      'ver 3'
      ''
      70
      0
      False
      'ConvertAccountsForm.NewAccountStrMvComboBox'
      True
      'ver 3'
      ''
      200
      0
      False
      'ConvertAccountsForm.NewAccountNameStrMvEdit'
      True)
  end
  object AccountStrMvEdit: TStrMvEdit
    Address = '/base/grid/account'
  end
  object AccountNameStrMvEdit: TStrMvEdit
    Address = '/base/grid/account-name'
  end
  object NewAccountStrMvComboBox: TStrMvComboBox
    Address = '/base/grid/new-account'
  end
  object NewAccountNameStrMvEdit: TStrMvEdit
    Address = '/base/grid/new-account-name'
  end
end
