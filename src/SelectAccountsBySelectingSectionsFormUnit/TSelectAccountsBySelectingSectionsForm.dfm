object SelectAccountsBySelectingSectionsForm: TSelectAccountsBySelectingSectionsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
