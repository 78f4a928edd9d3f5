object AccountClaimConnectionsForm: TAccountClaimConnectionsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object GotoAuditStepsButton: TButton
    ModalResult = mrYes
  end
end
