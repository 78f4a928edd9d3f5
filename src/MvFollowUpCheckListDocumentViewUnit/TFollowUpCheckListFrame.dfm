object FollowUpCheckListFrame: TFollowUpCheckListFrame
  object SummationMvMemo: TMvMemo
    Address = 'followup-summation'
  end
  object ConclusionCaptionMvLabel: TMvLabel
    Address = 'conclusion-caption'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object AddToPmMvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object CheckListMvEndless: TMvEndless
    Address = 'followup-endless'
    OnSelectCell = ChecklistMvEndlessSelectCell
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'FollowUpCheckListFrame.RegisterMvMemo'
      True
      'ver 3'
      ''
      320
      0
      False
      'FollowUpCheckListFrame.NotesMvMemo'
      True
      'ver 3'
      ''
      320
      0
      False
      'FollowUpCheckListFrame.RefMvMemo'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.StatusMvMemo'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.ClearedMvMemo'
      True)
  end
  object FollowUpStatus_StrMvComboBox: TStrMvComboBox
    Visible = False
  end
  object RegisterMvMemo: TMvMemo
    Address = 'followup-endless/caption'
  end
  object NotesMvMemo: TMvMemo
    Address = 'followup-endless/col-note'
  end
  object RefMvMemo: TMvMemo
    Address = 'followup-endless/col-ref'
  end
  object StatusMvMemo: TMvMemo
    Address = 'followup-endless/col-status'
  end
  object ClearedMvMemo: TMvMemo
    Address = 'followup-endless/col-clear'
  end
  object CheckListMvEndlessManagment: TMvEndless
    Address = 'followup-endless-managment'
    OnSelectCell = ChecklistMvEndlessSelectCell
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'FollowUpCheckListFrame.RegisterMvMemoManagment'
      True
      'ver 3'
      ''
      220
      0
      False
      'FollowUpCheckListFrame.NotesMvMemoManagement'
      True
      'ver 3'
      ''
      220
      0
      False
      'FollowUpCheckListFrame.LetterMemoManagement'
      True
      'ver 3'
      ''
      220
      0
      False
      'FollowUpCheckListFrame.EditMvMemoManagement'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.RefMvMemoManagment'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.StatusMvMemoManagment'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.ClearedMvMemoManagment'
      True)
  end
  object RegisterMvMemoManagment: TMvMemo
    Address = 'followup-endless-managment/caption'
  end
  object NotesMvMemoManagement: TMvMemo
    Address = 'followup-endless-managment/col-note'
  end
  object RefMvMemoManagment: TMvMemo
    Address = 'followup-endless-managment/col-ref'
  end
  object StatusMvMemoManagment: TMvMemo
    Address = 'followup-endless-managment/col-status'
  end
  object ClearedMvMemoManagment: TMvMemo
    Address = 'followup-endless-managment/col-clear'
  end
  object LetterMemoManagement: TMvMemo
    Address = 'followup-endless-managment/col-letter'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'numbered-letter'
  end
  object CheckListMvEndlessModified: TMvEndless
    Address = 'followup-endless-modified'
    OnSelectCell = ChecklistMvEndlessSelectCell
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'FollowUpCheckListFrame.RegisterMvMemoModified'
      True
      'ver 3'
      ''
      220
      0
      False
      'FollowUpCheckListFrame.NotesMvMemoModified'
      True
      'ver 3'
      ''
      220
      0
      False
      'FollowUpCheckListFrame.RefMvMemoModified'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.StatusMvMemoModified'
      True
      'ver 3'
      ''
      120
      0
      False
      'FollowUpCheckListFrame.ModifyedOption_StrMvComboBox'
      True
      'ver 3'
      ''
      100
      0
      False
      'FollowUpCheckListFrame.ClearedMvMemoModified'
      True)
  end
  object RegisterMvMemoModified: TMvMemo
    Address = 'followup-endless-modified/caption'
  end
  object NotesMvMemoModified: TMvMemo
    Address = 'followup-endless-modified/col-note'
  end
  object RefMvMemoModified: TMvMemo
    Address = 'followup-endless-modified/col-ref'
  end
  object StatusMvMemoModified: TMvMemo
    Address = 'followup-endless-modified/col-status'
  end
  object ClearedMvMemoModified: TMvMemo
    Address = 'followup-endless-modified/col-clear'
  end
  object EditMvMemoManagement: TMvMemo
    Address = 'followup-endless-managment/col-edit'
  end
  object ModifyedOption_StrMvComboBox: TStrMvComboBox
    Address = 'followup-endless-modified/col-status2'
  end
  object UpdateButtonModified: TButton
    OnClick = UpdateButtonModifiedlick
  end
end
