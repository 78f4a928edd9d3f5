object GenericCheckListEditorForm: TGenericCheckListEditorForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
