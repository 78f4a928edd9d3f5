object TemplateGuideForm: TTemplateGuideForm
  object GrpAccount: TRadioGroup
    Items.Strings = (
      'BAS 96'
      'BAS 20XX')
  end
  object AvsnTemplateComboBox: TTemplateComboBox
    TemplateFileMask = '*.arm'
    TemplateType = 'AccountRowManager'
  end
  object GrpAtg: TRadioGroup
    Items.Strings = (
      'Behåll åtgärdsbanken'
      'Skapa om åtgärdsbanken från standardmallen'
      'Skapa om åtgärdsbanken från en byråmall'
      'Markera alla åtgärder'
      'Avmarkera alla åtgärder')
  end
  object BtnFinish: TButton
    ModalResult = mrOk
  end
  object BtnCancel: TButton
    ModalResult = mrCancel
  end
end
