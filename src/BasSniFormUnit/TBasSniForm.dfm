object BasSniForm: TBasSniForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
