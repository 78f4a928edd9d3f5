object OwnReportOptionsForm: TOwnReportOptionsForm
  object OkButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object CreateReportButton: TButton
    ModalResult = mrYes
  end
end
