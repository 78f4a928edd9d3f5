object SelectPostKodeFilesForm: TSelectPostKodeFilesForm
  object Ok: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
