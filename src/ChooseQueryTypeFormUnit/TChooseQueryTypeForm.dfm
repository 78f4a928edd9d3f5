object ChooseQueryTypeForm: TChooseQueryTypeForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
