object MvPlanning_EventsAndObservationsPlanning2Frame: TMvPlanning_EventsAndObservationsPlanning2Frame
  object ConclusionMvMemo: TMvMemo
    Address = 'observations-previous-audits-text'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetter_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToMidified_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-modified'
  end
end
