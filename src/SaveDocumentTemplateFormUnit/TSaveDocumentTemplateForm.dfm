object SaveDocumentTemplateForm: TSaveDocumentTemplateForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
