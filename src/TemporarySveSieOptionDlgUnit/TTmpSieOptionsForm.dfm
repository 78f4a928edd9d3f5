object TmpSieOptionsForm: TTmpSieOptionsForm
  object Button1: TButton
    ModalResult = mrOk
  end
  object Button2: TButton
    ModalResult = mrCancel
  end
end
