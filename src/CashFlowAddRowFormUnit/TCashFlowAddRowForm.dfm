object CashFlowAddRowForm: TCashFlowAddRowForm
  object CreateButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
