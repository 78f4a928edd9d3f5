object CashFlowAddRowForm: TCashFlowAddRowForm
  object CreateButton: TButton
    ModalResult = mrOk
  end
end
