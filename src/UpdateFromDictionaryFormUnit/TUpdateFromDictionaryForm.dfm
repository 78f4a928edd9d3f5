object UpdateFromDictionaryForm: TUpdateFromDictionaryForm
  object SelectButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
