object TOCFieldSettingForm: TTOCFieldSettingForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
