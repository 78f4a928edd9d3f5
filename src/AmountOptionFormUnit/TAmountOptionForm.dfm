object AmountOptionForm: TAmountOptionForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
