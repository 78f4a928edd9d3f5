object MvMaterialityNumberFrame: TMvMaterialityNumberFrame
  object FloatMvEdit1: TFloatMvEdit
    Address = 'total-result-error-in-qualified-opinion'
  end
  object CalculatedFloatMvEdit: TFloatMvEdit
    Address = 'limit-balance-sheet-item'
  end
  object OverallWorkMateriality_FloatMvEdit: TFloatMvEdit
    Address = 'overall-work-materiality'
  end
  object IntMvEdit2: TIntMvEdit
    Address = 'total-result-error-limit'
  end
  object IntMvEdit5: TIntMvEdit
    Address = 'classification-error'
  end
  object IntMvEdit4: TIntMvEdit
    Address = 'distribution-amount-single-post'
  end
  object UseAptaDlg_MvCheckBox: TMvCheckBox
    Address = 'use-apta-dlg'
  end
end
