object EditProcessesForm: TEditProcessesForm
  object View: TView
    ModelManager = ModelManager
  end
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object MvEndless: TMvEndless
    Address = '/base/processes'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      60
      0
      False
      'EditProcessesForm.PostIdStrMvEdit'
      True
      'ver 3'
      ''
      200
      0
      False
      'EditProcessesForm.CaptionStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'EditProcessesForm.ShortNameStrMvEdit'
      True
      'ver 3'
      ''
      40
      0
      False
      'EditProcessesForm.SelectableMvCheckBox'
      True)
  end
  object PostIdStrMvEdit: TStrMvEdit
    Address = '/base/processes/process-id'
  end
  object CaptionStrMvEdit: TStrMvEdit
    Address = '/base/processes/caption'
  end
  object ShortNameStrMvEdit: TStrMvEdit
    Address = '/base/processes/shortname'
  end
  object SelectableMvCheckBox: TMvCheckBox
    Address = '/base/processes/selectable'
  end
end
