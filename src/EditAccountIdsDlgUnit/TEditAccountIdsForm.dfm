object EditAccountIdsForm: TEditAccountIdsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
