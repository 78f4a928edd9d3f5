object KeyRatioCalculatedValueDlgForm: TKeyRatioCalculatedValueDlgForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object SetOnAllKeyRatioButton: TButton
    ModalResult = mrYes
  end
end
