object TmpSieOptionsForm: TTmpSieOptionsForm
  object Button1: TButton
    ModalResult = mrOk
  end
end
