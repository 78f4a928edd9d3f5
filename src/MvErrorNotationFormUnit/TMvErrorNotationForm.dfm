object MvErrorNotationForm: TMvErrorNotationForm
  object ErrorNotationModelView: TView
    OnUpdated = ErrorNotationModelViewUpdated
  end
  object OKButton: TButton
    ModalResult = mrOk
  end
  object ConfirmedErrorList_MvEndless: TMvEndless
    Address = 'realized-error-model-endless'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      250
      0
      False
      'MvErrorNotationForm.ConfirmedErrorList_ConfirmedError_StrMvEdit'
      True
      'ver 3'
      ''
      60
      0
      False
      'MvErrorNotationForm.ConfirmedErrorList_SizeOfSelection_IntMvEdit'
      True
      'ver 3'
      ''
      60
      0
      False
      'MvErrorNotationForm.ConfirmedErrorList_Population_IntMvEdit'
      True
      'ver 3'
      ''
      40
      0
      False
      'MvErrorNotationForm.ConfirmedErrorList_Corrected_MvCheckBox'
      True
      'ver 3'
      ''
      60
      0
      False
      'MvErrorNotationForm.ConfirmedErrorList_Deviation_IntMvEdit'
      True
      'ver 3'
      ''
      60
      0
      False
      'MvErrorNotationForm.ConfirmedErrorList_ClassifyingError_IntMvEdit'
      True)
  end
  object ConfirmedErrorList_ConfirmedError_StrMvEdit: TStrMvEdit
    Address = 'realized-error-model-endless/errortext-edit'
  end
  object ConfirmedErrorList_SizeOfSelection_IntMvEdit: TIntMvEdit
    Address = 'realized-error-model-endless/sizeofsel-intedit'
  end
  object ConfirmedErrorList_Population_IntMvEdit: TIntMvEdit
    Address = 'realized-error-model-endless/population-intedit'
  end
  object ConfirmedErrorList_Corrected_MvCheckBox: TMvCheckBox
    Address = 'realized-error-model-endless/corrected-checkbox'
  end
  object ConfirmedErrorList_Deviation_IntMvEdit: TIntMvEdit
    Address = 'realized-error-model-endless/deviation-intedit'
  end
  object ConfirmedErrorList_ClassifyingError_IntMvEdit: TIntMvEdit
    Address = 'realized-error-model-endless/class-intedit'
  end
  object ConfirmedDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'confirmed-dev-error'
  end
  object CorrectedDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'corrected-dev-error'
  end
  object RemainingDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'remaining-dev-error'
  end
  object ConfirmedClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'confirmed-class-error'
  end
  object CorrectedClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'corrected-class-error'
  end
  object RemainingClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'remaining-class-error'
  end
  object TotalConfirmedDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-confirmed-dev-error'
  end
  object TotalCorrectedDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-corrected-dev-error'
  end
  object TotalRemainingDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-remaining-dev-error'
  end
  object TotalEstimatedDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-estimated-dev-error'
  end
  object TotalTotalDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-total-dev-error'
  end
  object TotalConfirmedClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-confirmed-class-error'
  end
  object TotalCorrectedClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-corrected-class-error'
  end
  object TotalRemainingClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-remaining-class-error'
  end
  object TotalTotalClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-total-class-error'
  end
  object AcceptableDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'acceptable-dev-error'
  end
  object DevErrorDifferenceFloatMvEdit: TFloatMvEdit
    Address = 'dev-error-difference'
  end
  object AcceptableClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'acceptable-class-error'
  end
  object ClassErrorDifferenceFloatMvEdit: TFloatMvEdit
    Address = 'class-error-difference'
  end
  object EstimatedDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'estimated-dev-error'
  end
  object TotalDevErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-dev-error'
  end
  object TotalClassErrorFloatMvEdit: TFloatMvEdit
    Address = 'total-class-error'
  end
end
