object EMailClientForm: TEMailClientForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
