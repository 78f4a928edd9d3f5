object SelectAccountingObjectTypeForm: TSelectAccountingObjectTypeForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
