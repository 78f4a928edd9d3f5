object ContentManagerSearchForm: TContentManagerSearchForm
  object BtnCancel: TButton
    ModalResult = mrCancel
  end
end
