object KeyOnPlanDlgForm2: TKeyOnPlanDlgForm2
  object CloseButton: TButton
    ModalResult = mrOk
  end
  object EscButton: TButton
    ModalResult = mrCancel
  end
  object PercentFloatMvEdit: TFloatMvEdit
    Address = 'percent-float-edit'
    OnExit = PercentUpdate
  end
  object CalculatedFloatMvEdit: TFloatMvEdit
    Address = 'limit-balance-sheet-item'
  end
  object TransferredFloatMvEdit: TFloatMvEdit
    Address = 'total-result-error-in-qualified-opinion'
  end
end
