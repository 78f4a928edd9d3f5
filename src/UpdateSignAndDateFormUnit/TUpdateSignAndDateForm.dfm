object UpdateSignAndDateForm: TUpdateSignAndDateForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
