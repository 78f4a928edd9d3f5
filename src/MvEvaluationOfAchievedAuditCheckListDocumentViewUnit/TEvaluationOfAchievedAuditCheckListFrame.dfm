object EvaluationOfAchievedAuditCheckListFrame: TEvaluationOfAchievedAuditCheckListFrame
  object ChecklistMvEndless: TMvEndless
    Address = 'checklist'
    ColumData = (
      'ver 3'
      ''
      300
      0
      True
      'EvaluationOfAchievedAuditCheckListFrame.Caption_MvMemo'
      True
      'ver 3'
      ''
      30
      0
      False
      'EvaluationOfAchievedAuditCheckListFrame.YesMvCheckBox'
      True
      'ver 3'
      ''
      30
      0
      False
      'EvaluationOfAchievedAuditCheckListFrame.NoMvCheckBox'
      True
      'ver 3'
      ''
      30
      0
      False
      'EvaluationOfAchievedAuditCheckListFrame.NotApplicableMvCheckBox'
      True
      'ver 3'
      ''
      250
      0
      True
      'EvaluationOfAchievedAuditCheckListFrame.Note_MvMemo'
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
  object NotApplicableMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'na'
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
  object MvMemo1: TMvMemo
    Address = 'conclusion'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
end
