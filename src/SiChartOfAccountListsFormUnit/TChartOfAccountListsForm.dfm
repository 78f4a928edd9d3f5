object ChartOfAccountListsForm: TChartOfAccountListsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
