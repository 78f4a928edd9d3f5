object SelectAccountsForm: TSelectAccountsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object ResetButton: TButton
    ModalResult = mrYes
  end
end
