object RadioButtonsSelectionForm: TRadioButtonsSelectionForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
