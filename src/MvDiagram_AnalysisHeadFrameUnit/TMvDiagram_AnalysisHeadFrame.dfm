object MvDiagram_AnalysisHeadFrame: TMvDiagram_AnalysisHeadFrame
  object DescriptionTextMvMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
end
