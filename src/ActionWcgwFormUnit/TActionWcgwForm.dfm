object ActionWcgwForm: TActionWcgwForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
