object PrinterSettingsDialog: TPrinterSettingsDialog
  object btnCancel: TButton
    ModalResult = mrCancel
    OnClick = btnCancelClick
  end
end
