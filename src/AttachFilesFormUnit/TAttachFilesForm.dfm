object AttachFilesForm: TAttachFilesForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
