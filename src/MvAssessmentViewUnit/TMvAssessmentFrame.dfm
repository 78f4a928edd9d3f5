object MvAssessmentFrame: TMvAssessmentFrame
  object AssessmentMvEndless: TMvEndless
    Address = 'checklist'
    ColumData = (
      'ver 3'
      ''
      300
      0
      True
      'MvAssessmentFrame.Caption_MvMemo'
      True
      'ver 3'
      ''
      30
      0
      False
      'MvAssessmentFrame.YesMvCheckBox'
      True
      'ver 3'
      ''
      30
      0
      False
      'MvAssessmentFrame.NoMvCheckBox'
      True
      'ver 3'
      ''
      250
      0
      True
      'MvAssessmentFrame.Note_MvMemo'
      True)
  end
  object Caption_MvMemo: TMvMemo
    Address = 'checklist/caption'
  end
  object YesMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'yes'
  end
  object NoMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'no'
  end
  object Note_MvMemo: TMvMemo
    Address = 'checklist/col-note'
  end
  object MvLabel4: TMvLabel
    Address = 'note-caption'
  end
  object MvMemo2: TMvMemo
    Address = 'note'
  end
  object MvLabel2: TMvLabel
    Address = 'conclusion-caption'
  end
  object Conclusion_MvMemo: TMvMemo
    Address = 'conclusion'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
end
