object MvDocumentationGuideFrame: TMvDocumentationGuideFrame
  object QuestionMvLabel: TMvLabel
    Address = 'checklist/question'
  end
  object NotationMvMemo: TMvMemo
    Address = 'note'
  end
  object QuestionsMvEndless: TMvEndless
    Address = 'checklist'
    ColumData = (
      'ver 3'
      ''
      400
      0
      True
      'MvDocumentationGuideFrame.QuestionMvLabel'
      True
      'ver 3'
      ''
      30
      2
      False
      'MvDocumentationGuideFrame.YesMvCheckBox'
      False
      'ver 3'
      ''
      30
      2
      False
      'MvDocumentationGuideFrame.NoMvCheckBox'
      False)
  end
  object YesMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'yes'
  end
  object NoMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'no'
  end
end
