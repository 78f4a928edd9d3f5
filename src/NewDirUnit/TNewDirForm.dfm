object NewDirForm: TNewDirForm
  object BtnOk: TButton
    ModalResult = mrOk
  end
end
