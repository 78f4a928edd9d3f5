object UpdateAuditForm: TUpdateAuditForm
  object Button1: TButton
    ModalResult = mrOk
  end
end
