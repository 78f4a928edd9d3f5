object ChooseAccountForm: TChooseAccountForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object CNAButton: TButton
    ModalResult = mrRetry
  end
end
