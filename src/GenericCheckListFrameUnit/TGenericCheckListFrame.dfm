object GenericCheckListFrame: TGenericCheckListFrame
  object ChecklistMvEndless: TMvEndless
    Address = 'checklist'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'GenericCheckListFrame.Caption_MvMemo'
      True
      'ver 3'
      ''
      300
      0
      False
      'GenericCheckListFrame.TemplateCaption_MvMemo'
      True
      'ver 3'
      ''
      30
      0
      False
      'GenericCheckListFrame.YesMvCheckBox'
      False
      'ver 3'
      ''
      30
      0
      False
      'GenericCheckListFrame.NoMvCheckBox'
      False
      'ver 3'
      ''
      30
      0
      False
      'GenericCheckListFrame.NotApplicableMvCheckBox'
      False
      'ver 3'
      ''
      200
      0
      False
      'GenericCheckListFrame.Note_MvMemo'
      True
      'ver 3'
      ''
      30
      0
      False
      'GenericCheckListFrame.ToPmColMvCheckBox'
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
  object Note_MvMemo: TMvMemo
    Address = 'checklist/col-note'
  end
  object Caption_MvMemo: TMvMemo
    Address = 'checklist/caption'
  end
  object ToPmColMvCheckBox: TMvCheckBox
    Address = 'checklist/add-to-pm'
  end
  object NotApplicableMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'na'
  end
  object TemplateCaption_MvMemo: TMvMemo
    Address = 'checklist/template-caption'
  end
  object Note_Panel: TPanel
    object NoteCaptionMvLabel: TMvLabel
      Address = 'note-caption'
    end
    object NoteMvMemo: TMvMemo
      Width = 794
      Address = 'note'
    end
    object AddToLetterNoteMvCheckBox: TMvCheckBox
      Address = 'add-to-letter-note'
    end
    object AddToModifiedNoteMvCheckBox: TMvCheckBox
      Address = 'add-to-modified-note'
    end
    object Print_DescriptionNote_to_PM_MvCheckBox: TMvCheckBox
      Address = 'add-to-pm-note'
    end
  end
  object Conclusion_Panel: TPanel
    object ConclusionCaptionMvLabel: TMvLabel
      Address = 'conclusion-caption'
    end
    object ConclusionMvMemo: TMvMemo
      Address = 'conclusion'
    end
    object Print_Description_to_PM_MvCheckBox: TMvCheckBox
      Address = 'add-to-pm-conclusion'
    end
    object AddToLetterMvCheckBox: TMvCheckBox
      Address = 'add-to-letter-conclusion'
    end
    object AddToModifiedMvCheckBox: TMvCheckBox
      Address = 'add-to-modified-conclusion'
    end
  end
  object ChooseNewOldMvComboBox: TStrMvComboBox
    Address = 'typedropBox'
  end
  object ShowSelectedQuestionsRadioButton: TRadioButton
    Checked = True
  end
end
