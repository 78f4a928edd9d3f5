object TrackingConfirmationForm: TTrackingConfirmationForm
  object ContinueButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
