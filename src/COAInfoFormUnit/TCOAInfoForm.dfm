object COAInfoForm: TCOAInfoForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
