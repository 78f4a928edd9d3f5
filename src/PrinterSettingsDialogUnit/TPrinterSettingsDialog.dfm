object PrinterSettingsDialog: TPrinterSettingsDialog
  object btnCancel: TButton
    ModalResult = mrCancel
    OnClick = btnCancelClick
  end
  object cbxTray: TComboBox
    OnChange = ItemChanged
  end
  object cbxDuplex: TComboBox
    OnChange = ItemChanged
  end
  object cbxOrientation: TComboBox
    OnChange = ItemChanged
  end
  object cbxTrueType: TComboBox
    OnChange = ItemChanged
  end
  object cbxFieldLayerFont: TComboBox
    OnChange = ItemChanged
  end
  object cbPclPattern: TCheckBox
    OnClick = ItemChanged
  end
end
