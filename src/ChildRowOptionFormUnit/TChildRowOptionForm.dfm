object ChildRowOptionForm: TChildRowOptionForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
