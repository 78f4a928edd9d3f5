object ChooseRowZoneForm: TChooseRowZoneForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
