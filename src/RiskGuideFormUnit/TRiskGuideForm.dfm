object RiskGuideForm: TRiskGuideForm
  object UpdateButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
