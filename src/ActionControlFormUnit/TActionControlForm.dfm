object ActionControlForm: TActionControlForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
