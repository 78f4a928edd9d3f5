object ChooseOrAddAccountForm: TChooseOrAddAccountForm
  object CompanyChartOfAccountsButton: TButton
    ModalResult = mrOk
  end
  object YesButton: TButton
    ModalResult = mrYes
  end
  object NoButton: TButton
    ModalResult = mrNo
  end
end
