object AddGroupForm: TAddGroupForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
