object SelectAuditStepPrintoutOptions: TSelectAuditStepPrintoutOptions
  object OKBtn: TButton
    ModalResult = mrOk
  end
end
