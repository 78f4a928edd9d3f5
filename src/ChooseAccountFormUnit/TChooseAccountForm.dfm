object ChooseAccountForm: TChooseAccountForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CNAButton: TButton
    ModalResult = mrRetry
  end
end
