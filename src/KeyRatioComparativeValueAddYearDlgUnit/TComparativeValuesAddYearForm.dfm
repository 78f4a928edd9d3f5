object ComparativeValuesAddYearForm: TComparativeValuesAddYearForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
