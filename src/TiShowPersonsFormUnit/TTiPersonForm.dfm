object TiPersonForm: TTiPersonForm
  object SelectButton: TButton
    ModalResult = mrOk
  end
end
