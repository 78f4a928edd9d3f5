object EvalEmphasisAndMethodPlanningFrame: TEvalEmphasisAndMethodPlanningFrame
  object MvMemo1: TMvMemo
    Address = 'evaluation-emphasis-text'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
end
