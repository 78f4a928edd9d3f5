object AccountIdForm: TAccountIdForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
