object RiskDialogForm: TRiskDialogForm
  object Close_Button: TButton
    ModalResult = mrCancel
  end
end
