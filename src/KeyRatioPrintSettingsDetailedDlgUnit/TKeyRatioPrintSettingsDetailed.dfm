object KeyRatioPrintSettingsDetailed: TKeyRatioPrintSettingsDetailed
  object OKButton: TButton
    ModalResult = mrOk
  end
end
