object SelectProcessControlsForm: TSelectProcessControlsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
