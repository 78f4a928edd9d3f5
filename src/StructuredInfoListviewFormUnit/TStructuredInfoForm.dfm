object StructuredInfoForm: TStructuredInfoForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
