object OpenWordProcessorTemplateForm: TOpenWordProcessorTemplateForm
  object OpenButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
