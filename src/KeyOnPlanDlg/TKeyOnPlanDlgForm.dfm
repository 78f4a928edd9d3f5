object KeyOnPlanDlgForm: TKeyOnPlanDlgForm
  object CloseButton: TButton
    ModalResult = mrOk
  end
  object EscButton: TButton
    ModalResult = mrCancel
  end
  object Comparative_StrMvComboBox1: TStrMvComboBox
    Address = 'comparative-edit1'
  end
  object KeyAmountFloatMvEdit1: TFloatMvEdit
    Address = 'key-amount-float-edit1'
  end
  object MinPercentFloatMvEdit1: TFloatMvEdit
    Address = 'min-percent-float-edit1'
  end
  object MaxPercentFloatMvEdit1: TFloatMvEdit
    Address = 'max-percent-float-edit1'
  end
  object MinKeyAmountFloatMvEdit1: TFloatMvEdit
    Address = 'min-key-amount-float-edit1'
  end
  object MaxKeyAmountFloatMvEdit1: TFloatMvEdit
    Address = 'max-key-amount-float-edit1'
  end
  object AmountFloatMvEdit1: TFloatMvEdit
    Address = 'amount-float-edit1'
  end
  object RowLowMvCheckBox1: TMvCheckBox
    Address = 'rowlow-checkbox1'
  end
  object RowHighMvCheckBox1: TMvCheckBox
    Address = 'rowhigh-checkbox1'
  end
  object Comparative_StrMvComboBox2: TStrMvComboBox
    Address = 'comparative-edit2'
  end
  object KeyAmountFloatMvEdit2: TFloatMvEdit
    Address = 'key-amount-float-edit2'
  end
  object MinPercentFloatMvEdit2: TFloatMvEdit
    Address = 'min-percent-float-edit2'
  end
  object MaxPercentFloatMvEdit2: TFloatMvEdit
    Address = 'max-percent-float-edit2'
  end
  object MinKeyAmountFloatMvEdit2: TFloatMvEdit
    Address = 'min-key-amount-float-edit2'
  end
  object MaxKeyAmountFloatMvEdit2: TFloatMvEdit
    Address = 'max-key-amount-float-edit2'
  end
  object AmountFloatMvEdit2: TFloatMvEdit
    Address = 'amount-float-edit2'
  end
  object RowLowMvCheckBox2: TMvCheckBox
    Address = 'rowlow-checkbox2'
  end
  object RowHighMvCheckBox2: TMvCheckBox
    Address = 'rowhigh-checkbox2'
  end
  object Comparative_StrMvComboBox3: TStrMvComboBox
    Address = 'comparative-edit3'
  end
  object KeyAmountFloatMvEdit3: TFloatMvEdit
    Address = 'key-amount-float-edit3'
  end
  object MinPercentFloatMvEdit3: TFloatMvEdit
    Address = 'min-percent-float-edit3'
  end
  object MaxPercentFloatMvEdit3: TFloatMvEdit
    Address = 'max-percent-float-edit3'
  end
  object MinKeyAmountFloatMvEdit3: TFloatMvEdit
    Address = 'min-key-amount-float-edit3'
  end
  object MaxKeyAmountFloatMvEdit3: TFloatMvEdit
    Address = 'max-key-amount-float-edit3'
  end
  object AmountFloatMvEdit3: TFloatMvEdit
    Address = 'amount-float-edit3'
  end
  object RowLowMvCheckBox3: TMvCheckBox
    Address = 'rowlow-checkbox3'
  end
  object RowHighMvCheckBox3: TMvCheckBox
    Address = 'rowhigh-checkbox3'
  end
  object Comparative_StrMvComboBox4: TStrMvComboBox
    Address = 'comparative-edit4'
  end
  object KeyAmountFloatMvEdit4: TFloatMvEdit
    Address = 'key-amount-float-edit4'
  end
  object MinPercentFloatMvEdit4: TFloatMvEdit
    Address = 'min-percent-float-edit4'
  end
  object MaxPercentFloatMvEdit4: TFloatMvEdit
    Address = 'max-percent-float-edit4'
  end
  object MinKeyAmountFloatMvEdit4: TFloatMvEdit
    Address = 'min-key-amount-float-edit4'
  end
  object MaxKeyAmountFloatMvEdit4: TFloatMvEdit
    Address = 'max-key-amount-float-edit4'
  end
  object AmountFloatMvEdit4: TFloatMvEdit
    Address = 'amount-float-edit4'
  end
  object RowLowMvCheckBox4: TMvCheckBox
    Address = 'rowlow-checkbox4'
  end
  object RowHighMvCheckBox4: TMvCheckBox
    Address = 'rowhigh-checkbox4'
  end
  object Comparative_StrMvComboBox5: TStrMvComboBox
    Address = 'comparative-edit5'
  end
  object KeyAmountFloatMvEdit5: TFloatMvEdit
    Address = 'key-amount-float-edit5'
  end
  object MinPercentFloatMvEdit5: TFloatMvEdit
    Address = 'min-percent-float-edit5'
  end
  object MaxPercentFloatMvEdit5: TFloatMvEdit
    Address = 'max-percent-float-edit5'
  end
  object MinKeyAmountFloatMvEdit5: TFloatMvEdit
    Address = 'min-key-amount-float-edit5'
  end
  object MaxKeyAmountFloatMvEdit5: TFloatMvEdit
    Address = 'max-key-amount-float-edit5'
  end
  object AmountFloatMvEdit5: TFloatMvEdit
    Address = 'amount-float-edit5'
  end
  object RowLowMvCheckBox5: TMvCheckBox
    Address = 'rowlow-checkbox5'
  end
  object RowHighMvCheckBox5: TMvCheckBox
    Address = 'rowhigh-checkbox5'
  end
  object AverageSum_FloatMvEdit: TFloatMvEdit
    Address = 'avarage-sum'
  end
  object MvCheckBox6: TMvCheckBox
    Address = 'rbv-checkbox1'
  end
  object TransferAmountFloatMvEdit: TFloatMvEdit
    Address = 'transfer-amount-float-edit'
  end
  object PercentFloatMvEdit: TFloatMvEdit
    Address = 'percent-float-edit0'
  end
  object Transferred_Calc_FloatMvEdit: TFloatMvEdit
    Address = 'limit-balance-sheet-item-onkey-calc'
  end
  object Transferred_FloatMvEdit: TFloatMvEdit
    Address = 'limit-balance-sheet-item-onkey'
  end
  object totalResultError_MvCheckBox: TMvCheckBox
    Address = 'use-limit-balance-sheet-item-onkey-checkbox'
  end
  object PercentFloatMvEdit2: TFloatMvEdit
    Address = 'percent-float-edit2'
    OnExit = PercentFloatMvEditExit
    OnKeyDown = PercentFloatMvEditKeyDown
  end
  object Transferred_Calc_FloatMvEdit2: TFloatMvEdit
    Address = 'classification-error-onkey-calc'
  end
  object Transferred_FloatMvEdit2: TFloatMvEdit
    Address = 'classification-error-onkey'
  end
  object totalResultError_MvCheckBox2: TMvCheckBox
    Address = 'use-classification-error-onkey-checkbox'
  end
  object PercentFloatMvEdit3: TFloatMvEdit
    Address = 'percent-float-edit3'
    OnExit = PercentFloatMvEditExit
    OnKeyDown = PercentFloatMvEditKeyDown
  end
  object Transferred_Calc_FloatMvEdit3: TFloatMvEdit
    Address = 'distribution-amount-single-post-onkey-calc'
  end
  object Transferred_FloatMvEdit3: TFloatMvEdit
    Address = 'distribution-amount-single-post-onkey'
  end
  object totalResultError_MvCheckBox3: TMvCheckBox
    Address = 'use-distribution-amount-single-post-onkey-checkbox'
  end
  object totalResultErro_MvLabel: TMvLabel
    Address = 'transfer-amount-float-edit'
  end
  object totalResultErro_MvLabel2: TMvLabel
    Address = 'transfer-amount-float-edit'
  end
  object totalResultErro_MvLabel3: TMvLabel
    Address = 'transfer-amount-float-edit'
  end
end
