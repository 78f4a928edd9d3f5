object OptionalCaptionsForm: TOptionalCaptionsForm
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
    Address = 'grid'
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'OptionalCaptionsForm.KindStrMvEdit'
      True
      'ver 3'
      ''
      250
      0
      False
      'OptionalCaptionsForm.CaptionStrMvEdit'
      True)
  end
  object KindStrMvEdit: TStrMvEdit
    Address = 'grid/kind'
  end
  object CaptionStrMvEdit: TStrMvEdit
    Address = 'grid/caption'
  end
end
