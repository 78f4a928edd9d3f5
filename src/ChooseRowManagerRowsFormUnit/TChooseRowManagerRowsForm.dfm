object ChooseRowManagerRowsForm: TChooseRowManagerRowsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
