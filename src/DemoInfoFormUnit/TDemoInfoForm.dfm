object DemoInfoForm: TDemoInfoForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
