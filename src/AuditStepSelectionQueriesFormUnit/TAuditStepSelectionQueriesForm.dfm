object AuditStepSelectionQueriesForm: TAuditStepSelectionQueriesForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
