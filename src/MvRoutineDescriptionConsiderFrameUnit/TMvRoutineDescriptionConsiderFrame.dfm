object MvRoutineDescriptionConsiderFrame: TMvRoutineDescriptionConsiderFrame
  object ConclusionMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
end
