object AllFieldNotesForm: TAllFieldNotesForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
