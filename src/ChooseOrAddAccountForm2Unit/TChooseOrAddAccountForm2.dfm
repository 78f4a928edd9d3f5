object ChooseOrAddAccountForm2: TChooseOrAddAccountForm2
  object CompanyChartOfAccountsButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object BackgroundChartOfAccountsButton: TButton
    ModalResult = mrRetry
  end
  object AddAccountButton: TButton
    ModalResult = mrYes
  end
end
