object AddToDictionaryForm: TAddToDictionaryForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
