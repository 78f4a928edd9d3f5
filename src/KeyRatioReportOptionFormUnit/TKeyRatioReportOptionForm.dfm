object KeyRatioReportOptionForm: TKeyRatioReportOptionForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
