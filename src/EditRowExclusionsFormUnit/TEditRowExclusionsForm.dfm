object EditRowExclusionsForm: TEditRowExclusionsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
