object AddUrlForm: TAddUrlForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
