object MvDiagram_AnalysisFrame: TMvDiagram_AnalysisFrame
  object ConclusionTextMvMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object SummaryText_MvMemo: TMvMemo
    Address = 'summary-memo'
  end
  object Print_to_PM_Summary_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-summary'
  end
  object AddToLetterSummaryMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-summary'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
  object AddToModifiedSummaryMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-summary'
  end
end
