object EditCOANameForm: TEditCOANameForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
