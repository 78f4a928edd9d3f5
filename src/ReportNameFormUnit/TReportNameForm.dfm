object ReportNameForm: TReportNameForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
