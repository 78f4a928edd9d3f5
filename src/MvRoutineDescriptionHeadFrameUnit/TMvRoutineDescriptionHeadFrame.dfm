object MvRoutineDescriptionHeadFrame: TMvRoutineDescriptionHeadFrame
  object DescriptionTextMvMemo: TMvMemo
    Address = 'descriptiontext-memo'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object ConclusionMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-to-pm-concl'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'add-to-letter-concl'
  end
  object AddToModifiedMvCheckBox2: TMvCheckBox
    Address = 'add-to-modified-concl'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
end
