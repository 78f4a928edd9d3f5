object SizeSamplingForm: TSizeSamplingForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
