object EditAccountsForm: TEditAccountsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
