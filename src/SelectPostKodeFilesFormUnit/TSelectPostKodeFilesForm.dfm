object SelectPostKodeFilesForm: TSelectPostKodeFilesForm
  object Ok: TButton
    ModalResult = mrOk
  end
end
