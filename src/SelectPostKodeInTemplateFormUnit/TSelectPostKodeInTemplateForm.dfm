object SelectPostKodeInTemplateForm: TSelectPostKodeInTemplateForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
