object ShareFileNamesForm: TShareFileNamesForm
  object ShareButton: TButton
    ModalResult = mrOk
  end
end
