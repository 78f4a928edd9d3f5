object SelectAuditStepPrintoutOptions: TSelectAuditStepPrintoutOptions
  object AuditStepRadioGroup: TRadioGroup
    Items.Strings = (
      'Valda åtgärder'
      'Ej valda åtgärder'
      'Alla åtgärder')
  end
  object OKBtn: TButton
    ModalResult = mrOk
  end
  object CancelBtn: TButton
    ModalResult = mrCancel
  end
end
