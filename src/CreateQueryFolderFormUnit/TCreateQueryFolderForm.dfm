object CreateQueryFolderForm: TCreateQueryFolderForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
