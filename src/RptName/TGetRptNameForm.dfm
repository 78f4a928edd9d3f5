object GetRptNameForm: TGetRptNameForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
