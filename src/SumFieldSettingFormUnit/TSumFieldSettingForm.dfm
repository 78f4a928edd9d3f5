object SumFieldSettingForm: TSumFieldSettingForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
