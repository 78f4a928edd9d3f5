object ApplicationToProcessEditForm: TApplicationToProcessEditForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
