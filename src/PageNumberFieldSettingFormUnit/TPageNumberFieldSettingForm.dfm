object PageNumberFieldSettingForm: TPageNumberFieldSettingForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
