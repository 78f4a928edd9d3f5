object MvAnalysisHeadFrame: TMvAnalysisHeadFrame
  object DescriptionTextMvMemo: TMvMemo
    Address = 'description-memo'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-description'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-description'
  end
  object ConclusionMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object AddToModifiedMvCheckBox2: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
end
