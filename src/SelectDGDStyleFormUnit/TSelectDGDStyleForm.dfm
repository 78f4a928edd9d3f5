object SelectDGDStyleForm: TSelectDGDStyleForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
