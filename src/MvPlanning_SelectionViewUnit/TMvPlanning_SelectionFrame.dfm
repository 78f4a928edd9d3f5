object MvPlanning_SelectionFrame: TMvPlanning_SelectionFrame
  object MvMemo3: TMvMemo
    Address = 'descript'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
end
