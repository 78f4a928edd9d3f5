object NewDirForm: TNewDirForm
  object BtnOk: TButton
    ModalResult = mrOk
  end
  object BtnCancel: TButton
    ModalResult = mrCancel
  end
end
