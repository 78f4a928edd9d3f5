object MvDescriptionListFrame: TMvDescriptionListFrame
  object DescriptionTextMvMemo: TMvMemo
    Address = 'descriptiontext-memo'
  end
  object TopListMvEndless: TMvEndless
    Address = 'toplist-endless'
    ColumData = (
      'ver 3'
      ''
      300
      0
      True
      'MvDescriptionListFrame.TopListLabelStrMvEdit'
      True
      'ver 3'
      ''
      50
      0
      False
      'MvDescriptionListFrame.TopList_BooleanMvComboBox'
      False)
  end
  object TopListLabelStrMvEdit: TStrMvEdit
    Address = 'toplist-endless/labeltext-edit'
  end
  object BottomListMvEndless: TMvEndless
    Address = 'bottomlist-endless'
    ColumData = (
      'ver 3'
      ''
      300
      0
      True
      'MvDescriptionListFrame.BotomListLabelStrMvEdit'
      True
      'ver 3'
      ''
      50
      0
      False
      'MvDescriptionListFrame.BottomList_BooleanMvComboBox'
      False)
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
  object AuditRelatedIntMvEdit: TIntMvEdit
    Address = 'auditrelated_intedit'
  end
  object NonAuditIntMvEdit: TIntMvEdit
    Address = 'nonaudit_intedit'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-description-to-letter'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-note-to-letter'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-description-to-modified'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'add-note-to-modified'
  end
end
