object JournalEntryForm: TJournalEntryForm
  object MainFrameViewer: TJournalEntryFormMainFrameViewer
    Header = Frame2Viewer
  end
end
