object XbrlUnitListForm: TXbrlUnitListForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
