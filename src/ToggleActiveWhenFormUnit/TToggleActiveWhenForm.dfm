object ToggleActiveWhenForm: TToggleActiveWhenForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
