object JournalEntryStatementReportTypeForm: TJournalEntryStatementReportTypeForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
