object ActionControlListForm: TActionControlListForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
