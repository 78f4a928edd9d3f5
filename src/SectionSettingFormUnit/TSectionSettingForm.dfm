object SectionSettingForm: TSectionSettingForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
