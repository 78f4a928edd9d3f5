object RenameQueryOrFolderForm: TRenameQueryOrFolderForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
