object SieCodePageConversionForm: TSieCodePageConversionForm
  object YesButton: TButton
    ModalResult = mrYes
  end
  object NoButton: TButton
    ModalResult = mrNo
  end
end
