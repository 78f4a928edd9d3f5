object AttachExternalFileForm: TAttachExternalFileForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
