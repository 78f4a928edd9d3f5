object MvPlanning_RelationLetterFrame: TMvPlanning_RelationLetterFrame
  object MvMemo3: TMvMemo
    Address = 'observations-previous-audits-text'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetter_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToModified_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-modified'
  end
end
