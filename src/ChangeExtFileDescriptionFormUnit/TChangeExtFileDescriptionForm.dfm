object ChangeExtFileDescriptionForm: TChangeExtFileDescriptionForm
  object Cancel_Button: TButton
    ModalResult = mrCancel
  end
end
