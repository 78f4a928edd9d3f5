object ErrorOnPostForm: TErrorOnPostForm
  object ErrorMvEndless: TMvEndless
    Left = 8
    Address = 'error-endless'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      250
      0
      False
      'ErrorOnPostForm.ConfirmedErrorList_ConfirmedError_StrMvEdit'
      True
      'ver 3'
      ''
      40
      0
      False
      'ErrorOnPostForm.ConfirmedErrorList_ValueDiff_MvCheckBox'
      True
      'ver 3'
      ''
      60
      1
      False
      'ErrorOnPostForm.ConfirmedErrorList_SizeOfSelection_IntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'ErrorOnPostForm.ConfirmedErrorList_Population_IntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'ErrorOnPostForm.ConfirmedErrorList_Deviation_IntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'ErrorOnPostForm.ConfirmedErrorList_CorrDeviation_IntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'ErrorOnPostForm.ConfirmedErrorList_ClassifyingError_IntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'ErrorOnPostForm.ConfirmedErrorList_CorrClassifyingError_IntMvEdit'
      True)
  end
  object ConfirmedErrorList_ValueDiff_MvCheckBox: TMvCheckBox
    Address = 'error-endless/value-diff'
  end
  object ConfirmedErrorList_SizeOfSelection_IntMvEdit: TIntMvEdit
    Address = 'error-endless/sizeofsel'
  end
  object ConfirmedErrorList_Population_IntMvEdit: TIntMvEdit
    Address = 'error-endless/population'
  end
  object ConfirmedErrorList_Deviation_IntMvEdit: TIntMvEdit
    Address = 'error-endless/deviation'
  end
  object ConfirmedErrorList_ClassifyingError_IntMvEdit: TIntMvEdit
    Address = 'error-endless/class'
  end
  object ConfirmedErrorList_CorrDeviation_IntMvEdit: TIntMvEdit
    Address = 'error-endless/corr-deviation'
  end
  object ConfirmedErrorList_CorrClassifyingError_IntMvEdit: TIntMvEdit
    Address = 'error-endless/corr-class'
  end
  object SumConfirmedDevErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-dev-error-prev-year'
  end
  object SumCorrectedDevErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-corr-dev-error-prev-year'
  end
  object SumValueDifferencesDevErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-value-diff-dev-error-prev-year'
  end
  object SumCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-corr-value-diff-dev-error-prev-year'
  end
  object SumConfirmedClassErrorPrevYearsIntMvEdit: TIntMvEdit
    Left = 600
    Width = 80
    Address = 'sum-class-error-prev-year'
  end
  object SumCorrectedClassErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-corr-class-error-prev-year'
  end
  object SumValueDifferencesClassErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-value-diff-class-error-prev-year'
  end
  object SumCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit: TIntMvEdit
    Address = 'sum-corr-value-diff-class-error-prev-year'
  end
  object CloseButton: TButton
    ModalResult = mrOk
  end
  object SumEstimatedDevErrorIntMvEdit: TIntMvEdit
    Address = 'estimated-dev-error'
  end
  object SumDevErrorsFromPrevYearIntMvEdit: TIntMvEdit
    Address = 'sum-dev-errors-from-prev-year'
  end
  object SumClassErrorsFromPrevYearIntMvEdit: TIntMvEdit
    Address = 'sum-class-errors-from-prev-year'
  end
  object ConfirmedErrorList_ConfirmedError_MvMemo: TMvMemo
    Visible = False
  end
  object ConfirmedErrorList_ConfirmedError_StrMvEdit: TStrMvEdit
    Address = 'error-endless/text'
  end
end
