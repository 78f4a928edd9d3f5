object GenerateNewYearDlg: TGenerateNewYearDlg
  object OKButton: TButton
    ModalResult = mrOk
  end
end
