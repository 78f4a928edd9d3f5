object DcCyveviaAddressFrame: TDcCyveviaAddressFrame
  object InstanceRadioGroup: TRadioGroup
    Items.Strings = (
      'Default'
      'Given'
      'In loop')
  end
  object RowRadioGroup: TRadioGroup
    Items.Strings = (
      'Not used'
      'Given'
      'In loop')
  end
  object LoopAddressTypeRadioGroup: TRadioGroup
    Items.Strings = (
      'Instances'
      'Rows in endless')
  end
end
