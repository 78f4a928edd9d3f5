object TaSelectAccountsForm: TTaSelectAccountsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
