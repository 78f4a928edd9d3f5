object MvAssessmentHeadFrame: TMvAssessmentHeadFrame
  object ChecklistEndless: TMvEndless
    Address = 'checklisten'
    ColumData = (
      'ver 3'
      ''
      300
      0
      True
      'MvAssessmentHeadFrame.Caption_MvMemo'
      True
      'ver 3'
      ''
      30
      0
      False
      'MvAssessmentHeadFrame.YesMvCheckBox'
      True
      'ver 3'
      ''
      30
      0
      False
      'MvAssessmentHeadFrame.NoMvCheckBox'
      True
      'ver 3'
      ''
      250
      0
      True
      'MvAssessmentHeadFrame.Note_MvMemo'
      True)
  end
  object Caption_MvMemo: TMvMemo
    Address = 'checklisten/caption'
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
  object ConclusionTextMvMemo: TMvMemo
    Address = 'conclusion'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
end
