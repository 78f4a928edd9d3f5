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
  object UseAptaDlg_MvCheckBox: TMvCheckBox
    Address = 'use-apta-dlg'
  end
end
