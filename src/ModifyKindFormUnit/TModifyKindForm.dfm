object ModifyKindForm: TModifyKindForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
