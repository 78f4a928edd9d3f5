object MvPlanning_SummaryFrame: TMvPlanning_SummaryFrame
  object KeyRatio_MvMemo: TMvMemo
    Address = '/root/years[1]/company-description/keyratio/annotations'
  end
  object MvMemo1: TMvMemo
    Address = 'annotations'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object MvMemo3: TMvMemo
    Address = 'risk'
  end
  object MvMemo4: TMvMemo
    Address = 'evaluation'
  end
  object MvMemo5: TMvMemo
    Address = 'selection'
  end
  object StrMvEdit1: TStrMvEdit
    Address = 'controls-model-endless/description-edit[1]'
  end
  object StrMvEdit2: TStrMvEdit
    Address = 'controls-model-endless/planned-edit[1]'
  end
  object StrMvEdit3: TStrMvEdit
    Address = 'controls-model-endless/posts-edit[1]'
  end
  object StrMvEdit4: TStrMvEdit
    Address = 'controls-model-endless/description-edit[1]'
  end
  object StrMvEdit5: TStrMvEdit
    Address = 'controls-model-endless/planned-edit[1]'
  end
  object StrMvEdit6: TStrMvEdit
    Address = 'controls-model-endless/posts-edit[1]'
  end
  object MvMemo2: TMvMemo
    Address = 'risk'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-description'
  end
end
