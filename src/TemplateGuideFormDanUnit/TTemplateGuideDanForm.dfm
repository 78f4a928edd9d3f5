object TemplateGuideDanForm: TTemplateGuideDanForm
  object GrpAccount: TRadioGroup
    Items.Strings = (
      'Artsopdelt'
      'Funktionsopdelt'
      'None')
  end
  object GrpAsStatus: TRadioGroup
    Items.Strings = (
      'Behåll'
      'Markera alla åtgärder'
      'Avmarkera alla åtgärder')
  end
  object GrpRtg: TRadioGroup
    Items.Strings = (
      'Revision'
      'Review'
      'Udvidet'
      'Assistance'
      'Egen mall'
      'Alle')
  end
  object QuestionsMvEndless: TMvEndless
    Address = 'checklist'
    ColumData = (
      'ver 3'
      ''
      400
      0
      True
      'TemplateGuideDanForm.QuestionMvLabel'
      True
      'ver 3'
      ''
      30
      2
      False
      'TemplateGuideDanForm.YesMvCheckBox'
      False
      'ver 3'
      ''
      30
      2
      False
      'TemplateGuideDanForm.NoMvCheckBox'
      False)
  end
  object QuestionMvLabel: TMvLabel
    Address = 'checklist/question'
  end
  object YesMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'yes'
  end
  object NoMvCheckBox: TMvCheckBox
    Address = 'checklist/answer'
    ModelTrueText = 'no'
  end
  object BtnCancel: TButton
    ModalResult = mrCancel
  end
end
