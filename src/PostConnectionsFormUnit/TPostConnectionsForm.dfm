object PostConnectionsForm: TPostConnectionsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object GotoAuditStepsButton: TButton
    ModalResult = mrYes
  end
end
