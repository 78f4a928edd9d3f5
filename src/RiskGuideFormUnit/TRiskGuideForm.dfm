object RiskGuideForm: TRiskGuideForm
  object UpdateButton: TButton
    ModalResult = mrOk
  end
end
