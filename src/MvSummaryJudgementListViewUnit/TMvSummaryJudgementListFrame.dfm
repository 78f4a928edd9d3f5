object MvSummaryJudgementListFrame: TMvSummaryJudgementListFrame
  object DescriptionTextMvMemo: TMvMemo
    Address = 'descriptiontext-memo'
  end
  object TopListMvEndless: TMvEndless
    Address = 'toplist-endless'
    ColumData = (
      'ver 3'
      ''
      400
      0
      True
      'MvSummaryJudgementListFrame.TopListLabelStrMvEdit'
      True
      'ver 3'
      ''
      60
      0
      False
      'MvSummaryJudgementListFrame.TopList_BooleanMvComboBox'
      True)
  end
  object TopListLabelStrMvEdittest: TStrMvEdit
    Visible = False
  end
  object BottomListMvEndless: TMvEndless
    Address = 'bottomlist-endless'
    ColumData = (
      'ver 3'
      ''
      400
      0
      True
      'MvSummaryJudgementListFrame.BotomListLabelStrMvEdit'
      True
      'ver 3'
      ''
      60
      0
      False
      'MvSummaryJudgementListFrame.BottomList_BooleanMvComboBox'
      True)
  end
  object BotomListLabelStrMvEdit: TStrMvEdit
    Address = 'bottomlist-endless/labeltext-edit'
  end
  object NoteTextMvMemo: TMvMemo
    Address = 'notetext-memo'
  end
  object TopList_BooleanMvComboBox: TBooleanMvComboBox
    Address = 'toplist-endless/YNchkbox'
  end
  object BottomList_BooleanMvComboBox: TBooleanMvComboBox
    Address = 'bottomlist-endless/YNchkbox'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-description-to-pm'
  end
  object Print_Note_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-note-to-pm'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-description-to-letter'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-note-to-letter'
  end
  object TopListLabelStrMvEdit: TMvMemo
    Address = 'toplist-endless/labeltext-edit'
  end
  object AddNoteToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-note-to-modified'
  end
  object AddDescriptionToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-description-to-modified'
  end
end
