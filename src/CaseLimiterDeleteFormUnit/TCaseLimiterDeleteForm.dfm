object CaseLimiterDeleteForm: TCaseLimiterDeleteForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
