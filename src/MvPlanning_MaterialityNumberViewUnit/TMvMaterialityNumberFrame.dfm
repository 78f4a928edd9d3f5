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
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object RepAnnotationsText_MvMemo: TMvMemo
    Address = 'annotations'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-to-letter-other'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'add-to-pm-other'
  end
  object OtherMvMemo: TMvMemo
    Address = 'other'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-other'
  end
  object AddToModifiedMvCheckBox2: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
end
