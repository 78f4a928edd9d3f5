object AccountRowManagerSettingsFrame: TAccountRowManagerSettingsFrame
  object ValueScaleComboBox: TComboBox
    Items.Strings = (
      'kr'
      'tkr'
      'mkr')
  end
  object DecimalsComboBox: TComboBox
    Items.Strings = (
      '0'
      '1'
      '2')
  end
  object LabeledLine1: TLabeledLine
    Caption = 'Avrundningsrad:'
  end
  object NetProfitLabeledLine: TLabeledLine
    Caption = 'Årets resultat:'
  end
end
