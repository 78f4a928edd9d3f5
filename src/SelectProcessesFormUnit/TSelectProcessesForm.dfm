object SelectProcessesForm: TSelectProcessesForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
