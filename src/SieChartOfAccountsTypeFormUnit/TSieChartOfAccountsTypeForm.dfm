object SieChartOfAccountsTypeForm: TSieChartOfAccountsTypeForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
