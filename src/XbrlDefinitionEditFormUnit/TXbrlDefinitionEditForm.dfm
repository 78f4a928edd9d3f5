object XbrlDefinitionEditForm: TXbrlDefinitionEditForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
