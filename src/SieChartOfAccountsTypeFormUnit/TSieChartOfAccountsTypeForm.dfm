object SieChartOfAccountsTypeForm: TSieChartOfAccountsTypeForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
