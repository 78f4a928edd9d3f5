object RowExclusionAttributeForm: TRowExclusionAttributeForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
