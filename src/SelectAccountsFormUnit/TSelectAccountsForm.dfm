object SelectAccountsForm: TSelectAccountsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object ResetButton: TButton
    ModalResult = mrYes
  end
end
