object MvIncommingBalanceFrame: TMvIncommingBalanceFrame
  object DescriptionMvMemo: TMvMemo
    Address = 'description-memo'
  end
  object ConclusionMvMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-description-to-pm'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-description'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-to-pm-note'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'add-to-letter-note'
  end
  object MvCheckBox3: TMvCheckBox
    Address = 'add-to-modified-note'
  end
end
