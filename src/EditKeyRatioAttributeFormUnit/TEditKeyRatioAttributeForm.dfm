object EditKeyRatioAttributeForm: TEditKeyRatioAttributeForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
