object SniForm: TSniForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
