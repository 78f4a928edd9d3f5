object ChooseMallForm: TChooseMallForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
