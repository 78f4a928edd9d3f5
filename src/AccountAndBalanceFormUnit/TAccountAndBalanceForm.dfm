object AccountAndBalanceForm: TAccountAndBalanceForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
