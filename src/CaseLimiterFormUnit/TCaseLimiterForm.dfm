object CaseLimiterForm: TCaseLimiterForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
