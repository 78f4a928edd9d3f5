object ParameterListForm: TParameterListForm
  object Close_Button: TButton
    ModalResult = mrOk
  end
end
