object MvPlanning_InstructionsFrame: TMvPlanning_InstructionsFrame
  object MvMemo1: TMvMemo
    Address = 'annotations'
  end
  object MvMemo3: TMvMemo
    Address = 'sent'
  end
  object MvMemo4: TMvMemo
    Address = 'received'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified'
  end
end
