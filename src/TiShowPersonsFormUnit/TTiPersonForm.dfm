object TiPersonForm: TTiPersonForm
  object SelectButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
