object AccountingObjectTypeSettingsForm: TAccountingObjectTypeSettingsForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
