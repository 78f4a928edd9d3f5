object DefaultDontFocusClassesForm: TDefaultDontFocusClassesForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
