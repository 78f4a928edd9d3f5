object SelectPostKodeForm: TSelectPostKodeForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
