object EditWorkPagesForm: TEditWorkPagesForm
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
    Address = '/base/pages'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      60
      0
      False
      'EditWorkPagesForm.PostIdStrMvEdit'
      True
      'ver 3'
      ''
      60
      0
      False
      'EditWorkPagesForm.VisualPostStrMvEdit'
      True
      'ver 3'
      ''
      200
      0
      False
      'EditWorkPagesForm.CaptionStrMvEdit'
      True)
  end
  object PostIdStrMvEdit: TStrMvEdit
    Address = '/base/pages/page-id'
  end
  object CaptionStrMvEdit: TStrMvEdit
    Address = '/base/pages/caption'
  end
  object VisualPostStrMvEdit: TStrMvEdit
    Address = '/base/pages/visual-post'
  end
end
