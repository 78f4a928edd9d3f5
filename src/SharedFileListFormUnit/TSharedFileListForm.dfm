object SharedFileListForm: TSharedFileListForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
