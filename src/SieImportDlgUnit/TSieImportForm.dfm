object SieImportForm: TSieImportForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
