object MvReviewAccountsHeadFrame: TMvReviewAccountsHeadFrame
  object ChecklistEndless: TMvEndless
    Address = 'checklisten'
    ColumData = (
      'ver 3'
      ''
      300
      0
      True
      'MvReviewAccountsHeadFrame.Caption_MvMemo'
      True
      'ver 3'
      ''
      30
      0
      False
      'MvReviewAccountsHeadFrame.YesMvCheckBox'
      True
      'ver 3'
      ''
      30
      0
      False
      'MvReviewAccountsHeadFrame.NoMvCheckBox'
      True
      'ver 3'
      ''
      250
      0
      True
      'MvReviewAccountsHeadFrame.Note_MvMemo'
      True)
  end
  object YesMvCheckBox: TMvCheckBox
    Address = 'checklisten/answer'
    ModelTrueText = 'yes'
  end
  object NoMvCheckBox: TMvCheckBox
    Address = 'checklisten/answer'
    ModelTrueText = 'no'
  end
  object Note_MvMemo: TMvMemo
    Address = 'checklisten/col-note'
  end
  object Caption_MvMemo: TMvMemo
    Address = 'checklisten/caption'
  end
  object MvLabel2: TMvLabel
    Address = 'conclusion-caption'
  end
  object MvMemo1: TMvMemo
    Address = 'conclusion'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
end
