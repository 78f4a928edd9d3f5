object UpdateFromDictionaryForm: TUpdateFromDictionaryForm
  object SelectButton: TButton
    ModalResult = mrOk
  end
end
