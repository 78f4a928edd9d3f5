object InputDlg: TInputDlg
  object OKButton: TButton
    ModalResult = mrOk
  end
end
