object KeyOnPlanISAForm: TKeyOnPlanISAForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object KeyFloatMvEdit1: TFloatMvEdit
    Address = 'isa-key-amount-float-edit1'
    OnChange = KeyFloatFldsChange
  end
  object KeyFloatMvEdit2: TFloatMvEdit
    Address = 'isa-key-amount-float-edit2'
    OnChange = KeyFloatFldsChange
  end
  object KeyFloatMvEdit3: TFloatMvEdit
    Address = 'isa-key-amount-float-edit3'
    OnChange = KeyFloatFldsChange
  end
  object KeyFloatMvEdit4: TFloatMvEdit
    Address = 'isa-key-amount-float-edit4'
    OnChange = KeyFloatFldsChange
  end
  object KeyFloatMvEdit5: TFloatMvEdit
    Address = 'isa-key-amount-float-edit5'
    OnChange = KeyFloatFldsChange
  end
  object PercStrMvComboBox1: TStrMvComboBox
    Address = 'isa-percent1'
    OnChange = ValidateDigit
  end
  object PercStrMvComboBox2: TStrMvComboBox
    Address = 'isa-percent2'
    OnChange = ValidateDigit
  end
  object PercStrMvComboBox3: TStrMvComboBox
    Address = 'isa-percent3'
    OnChange = ValidateDigit
  end
  object PercStrMvComboBox4: TStrMvComboBox
    Address = 'isa-percent4'
    OnChange = ValidateDigit
  end
  object PercStrMvComboBox5: TStrMvComboBox
    Address = 'isa-percent5'
    OnChange = ValidateDigit
  end
  object KeySumFloatMvEdit1: TFloatMvEdit
    Address = 'isa-amount-float-edit1'
  end
  object KeySumFloatMvEdit2: TFloatMvEdit
    Address = 'isa-amount-float-edit2'
  end
  object KeySumFloatMvEdit3: TFloatMvEdit
    Address = 'isa-amount-float-edit3'
  end
  object KeySumFloatMvEdit4: TFloatMvEdit
    Address = 'isa-amount-float-edit4'
  end
  object KeySumFloatMvEdit5: TFloatMvEdit
    Address = 'isa-amount-float-edit5'
  end
  object KeySumFloatMvEdit6: TFloatMvEdit
    Address = 'isa-amount-float-edit6'
  end
  object PercWorkingStrMvComboBox: TStrMvComboBox
    Address = 'isa-workingamount-percent'
    OnChange = ValidateDigit
  end
  object WorkingMatearilityFloatMvEdit: TFloatMvEdit
    Address = 'isa-transfer-workingamount-float-edit'
  end
  object MaxDividendFloatMvEdit: TFloatMvEdit
    Address = 'max-dividend'
    OnChange = DividendFloatMvEditChange
  end
  object MaxFloatMvEdit: TFloatMvEdit
    Address = 'max'
  end
  object MediumDividendFloatMvEdit: TFloatMvEdit
    Address = 'medium-dividend'
    OnChange = DividendFloatMvEditChange
  end
  object MediumFloatMvEdit: TFloatMvEdit
    Address = 'medium'
  end
  object MinDividendFloatMvEdit: TFloatMvEdit
    Address = 'min-dividend'
    OnChange = DividendFloatMvEditChange
  end
  object MinFloatMvEdit: TFloatMvEdit
    Address = 'min'
  end
  object KeyRatioYearMvCheckBox: TMvCheckBox
    Address = 'keyratio-prev-year-checkbox'
  end
  object RadioButton1: TRadioButton
    OnClick = RadioButtonClick
  end
  object RadioButton2: TRadioButton
    OnClick = RadioButtonClick
  end
  object RadioButton3: TRadioButton
    OnClick = RadioButtonClick
  end
  object RadioButton4: TRadioButton
    OnClick = RadioButtonClick
  end
  object RadioButton5: TRadioButton
    OnClick = RadioButtonClick
  end
  object RadioButton6: TRadioButton
    OnClick = RadioButtonClick
  end
end
