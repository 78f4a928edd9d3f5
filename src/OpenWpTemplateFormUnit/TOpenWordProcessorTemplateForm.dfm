object OpenWordProcessorTemplateForm: TOpenWordProcessorTemplateForm
  object OpenButton: TButton
    ModalResult = mrOk
  end
end
