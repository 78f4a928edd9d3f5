object OwnReportOptionsForm: TOwnReportOptionsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CreateReportButton: TButton
    ModalResult = mrYes
  end
end
