object SieCodePageConversionForm: TSieCodePageConversionForm
  object YesButton: TButton
    ModalResult = mrYes
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object NoButton: TButton
    ModalResult = mrNo
  end
end
