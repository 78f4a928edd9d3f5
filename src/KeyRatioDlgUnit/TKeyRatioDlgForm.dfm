object KeyRatioDlgForm: TKeyRatioDlgForm
  object KeyRatioTabControl: TTabControl
    Tabs.Strings = (
      'BAS Nyckeltal, grundnyckeltal'
      'BAS Nyckeltal, tilläggsnyckeltal'
      'BAS Nyckeltal, ej gemensamma med SCB')
    TabIndex = 0
    OnChange = TabControlChange
  end
  object BalanceTabControl: TTabControl
    Tabs.Strings = (
      'Balansräkning'
      'Balansräkning utökad information')
    TabIndex = 0
    OnChange = TabControlChange
  end
  object ResultTabControl: TTabControl
    Tabs.Strings = (
      'Resultaträkning'
      'Resultaträkning utökad information')
    TabIndex = 0
    OnChange = TabControlChange
  end
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
