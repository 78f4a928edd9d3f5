object ProxySettingsForm: TProxySettingsForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
