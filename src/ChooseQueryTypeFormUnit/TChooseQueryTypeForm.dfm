object ChooseQueryTypeForm: TChooseQueryTypeForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
