object XbrlUnitForm: TXbrlUnitForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
