object AccountingObjectTypeForm: TAccountingObjectTypeForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
