object MvPlanning_PreparationMeetingFrame: TMvPlanning_PreparationMeetingFrame
  object SignificantMvMemo: TMvMemo
    Address = 'significant-event-text'
  end
  object Print_to_PM_Significant_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm2'
  end
  object AddToLetter_Significant_MvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description2'
  end
  object ConclusionMvMemo: TMvMemo
    Address = 'observations-previous-audits-text'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetter_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object Panel7: TPanel
    object UseSignificantCheckListMvCheckBox: TMvCheckBox
      Address = 'use-significant-checklist'
    end
  end
  object AddToModified_Significant_MvCheckBox: TMvCheckBox
    Address = 'add-to-modified2'
  end
  object AddToMidified_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-modified'
  end
end
