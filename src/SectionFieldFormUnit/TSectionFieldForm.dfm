object SectionFieldForm: TSectionFieldForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
