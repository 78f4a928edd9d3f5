object UpdateFinancialYearForm: TUpdateFinancialYearForm
  object View: TView
    ModelManager = ModelManager
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object MvEndless: TMvEndless
    Address = '/base/grid'
    OnDeleteEndlessRow = MvEndlessDeleteEndlessRow
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'UpdateFinancialYearForm.GridStartDateMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'UpdateFinancialYearForm.GridEndDateMvEdit'
      True)
  end
  object GridEndDateMvEdit: TDateMvEdit
    Address = '/base/grid/end-date'
  end
  object GridStartDateMvEdit: TDateMvEdit
    Address = '/base/grid/start-date'
  end
end
