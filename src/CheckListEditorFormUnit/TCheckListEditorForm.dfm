object CheckListEditorForm: TCheckListEditorForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
