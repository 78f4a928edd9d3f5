object SIEFileDialogForm: TSIEFileDialogForm
  object JaButton: TButton
    ModalResult = mrYes
  end
  object NejButton: TButton
    ModalResult = mrNo
  end
end
