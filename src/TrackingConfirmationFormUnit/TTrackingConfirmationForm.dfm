object TrackingConfirmationForm: TTrackingConfirmationForm
  object ContinueButton: TButton
    ModalResult = mrOk
  end
end
