object ShareFileNamesForm: TShareFileNamesForm
  object ShareButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
