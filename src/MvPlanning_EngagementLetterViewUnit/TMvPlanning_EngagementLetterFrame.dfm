object MvPlanning_EngagementLetterFrame: TMvPlanning_EngagementLetterFrame
  object ConclusionMvMemo: TMvMemo
    Address = 'observations-previous-audits-text'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetter_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-description'
  end
end
