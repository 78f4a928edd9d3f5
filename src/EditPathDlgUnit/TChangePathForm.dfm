object ChangePathForm: TChangePathForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
