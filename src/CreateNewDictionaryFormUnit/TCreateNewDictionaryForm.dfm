object CreateNewDictionaryForm: TCreateNewDictionaryForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
