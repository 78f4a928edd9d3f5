object AuditSamplingForm: TAuditSamplingForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
