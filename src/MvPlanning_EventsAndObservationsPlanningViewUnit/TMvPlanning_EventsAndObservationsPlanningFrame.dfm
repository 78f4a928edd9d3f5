object MvPlanning_EventsAndObservationsPlanningFrame: TMvPlanning_EventsAndObservationsPlanningFrame
  object ConclusionMvMemo: TMvMemo
    Address = 'observations-previous-audits-text'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetter_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object Print_to_PM_Significant_MvCheckBox1: TMvCheckBox
    Address = 'add-to-pm2'
  end
  object AddToLetter_Significant_MvCheckBox2: TMvCheckBox
    Address = 'add-to-letter-description2'
  end
  object EditCheckBox: TMvCheckBox
    Address = 'editnotes'
  end
  object OwnTextMvMemo: TMvMemo
    Address = 'own-text'
  end
  object AddToMidified_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-modified'
  end
  object AddToModified_Significant_MvCheckBox2: TMvCheckBox
    Address = 'add-to-modified2'
  end
end
