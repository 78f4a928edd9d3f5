object AccountingObjectSettingsForm: TAccountingObjectSettingsForm
  object CloseButton: TButton
    ModalResult = mrOk
  end
  object EditButton: TButton
    Action = EditAction
  end
  object DeleteButton: TButton
    Action = DeleteAction
  end
end
