object ValidatePostKodeFileForm: TValidatePostKodeFileForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
