object NewPeriodOrFinancialYearDlg: TNewPeriodOrFinancialYearDlg
  object OKButton: TButton
    ModalResult = mrOk
  end
end
