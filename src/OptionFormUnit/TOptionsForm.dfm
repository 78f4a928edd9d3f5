object OptionsForm: TOptionsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
