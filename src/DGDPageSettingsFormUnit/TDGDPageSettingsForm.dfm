object DGDPageSettingsForm: TDGDPageSettingsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
