object SieLastFinancialYearDatesForm: TSieLastFinancialYearDatesForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
