object AssetOrDebtSettingsForm: TAssetOrDebtSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
