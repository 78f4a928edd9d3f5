object XbrlDefinitionEditForm: TXbrlDefinitionEditForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
