object AccountingObjectForm: TAccountingObjectForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
