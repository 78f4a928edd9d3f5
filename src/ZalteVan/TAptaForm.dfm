object AptaForm: TAptaForm
  object View1: TView
    CallUpdatedForAllAddresses = True
    OnUpdated = View1Updated
  end
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object MvMemo1: TMvMemo
    Address = 'deviation-description-essential'
  end
  object FloatMvEdit1: TFloatMvEdit
    Address = 'equity'
  end
  object FloatMvEdit2: TFloatMvEdit
    Address = 'adjustment-not-booked-income'
  end
  object FloatMvEdit3: TFloatMvEdit
    Address = 'adjustment-not-booked-high-and-low-values'
  end
  object FloatMvEdit4: TFloatMvEdit
    Address = 'sum-adjusted-equity'
  end
  object FloatMvEdit5: TFloatMvEdit
    Address = 'percentage1'
  end
  object FloatMvEdit6: TFloatMvEdit
    Address = 'sum-adjusted-equity-mult-p1'
  end
  object FloatMvEdit7: TFloatMvEdit
    Address = 'contribution-to-profit'
  end
  object FloatMvEdit8: TFloatMvEdit
    Address = 'percentage2'
  end
  object FloatMvEdit9: TFloatMvEdit
    Address = 'contribution-to-profit-mult-p2'
  end
  object FloatMvEdit10: TFloatMvEdit
    Address = 'low-value'
  end
  object FloatMvEdit11: TFloatMvEdit
    Address = 'percentage3'
  end
  object FloatMvEdit12: TFloatMvEdit
    Address = 'share-capital-mult-p3'
  end
  object FloatMvEdit13: TFloatMvEdit
    Address = 'high-value'
  end
  object FloatMvEdit14: TFloatMvEdit
    Address = 'last-adjustment'
  end
  object FloatMvEdit15: TFloatMvEdit
    Address = 'total-value'
  end
  object FloatMvEdit16: TFloatMvEdit
    Address = 'essential-income-error'
  end
  object FloatMvEdit17: TFloatMvEdit
    Address = 'max-dividend'
  end
  object FloatMvEdit18: TFloatMvEdit
    Address = 'max'
  end
  object FloatMvEdit19: TFloatMvEdit
    Address = 'medium-dividend'
  end
  object FloatMvEdit20: TFloatMvEdit
    Address = 'medium'
  end
  object FloatMvEdit21: TFloatMvEdit
    Address = 'min-dividend'
  end
  object FloatMvEdit22: TFloatMvEdit
    Address = 'min'
  end
  object MvMemo2: TMvMemo
    Address = 'deviation-description-limits'
  end
  object FloatMvEdit23: TFloatMvEdit
    Address = 'balance-sheet-total'
  end
  object FloatMvEdit24: TFloatMvEdit
    Address = 'balance-sheet-total-adjustment'
  end
  object FloatMvEdit25: TFloatMvEdit
    Address = 'adjusted-balance-sheet-total'
  end
  object FloatMvEdit26: TFloatMvEdit
    Address = 'percentage4'
  end
  object FloatMvEdit27: TFloatMvEdit
    Address = 'percentage-of-adjusted-balance-sheet-total'
  end
  object FloatMvEdit28: TFloatMvEdit
    Address = 'essential-post'
  end
  object MvMemo3: TMvMemo
    Address = 'deviation-description-post'
  end
  object ShareCapitalAccountsStrMvEdit: TStrMvEdit
    Address = 'share-capital-accounts'
  end
  object SumShareCapitalFloatMvEdit: TFloatMvEdit
    Address = 'share-capital'
  end
end
