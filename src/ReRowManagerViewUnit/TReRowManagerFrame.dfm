object ReRowManagerFrame: TReRowManagerFrame
  object AccountRowManagerTreeComponent: TAccountRowManagerTreeComponent
    RowDataComponent = AccountRowDataComponent
    RowManagerSettingsComponent = AccountRowmanagerSettingsComponent
  end
  object AddRowSpeedButton: TSpeedButton
    OnClick = AddButtonClick
  end
  object RemoveRowSpeedButton: TSpeedButton
    OnClick = RemoveButtonClick
  end
  object SelectRowManagerComboBox: TComboBox
    Items.Strings = (
      'Resultaträkning'
      'Balansräkning')
  end
end
