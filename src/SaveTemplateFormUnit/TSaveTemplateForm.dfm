object SaveTemplateForm: TSaveTemplateForm
  object SaveButton: TButton
    ModalResult = mrOk
  end
end
