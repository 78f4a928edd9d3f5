object JournalSettingsForm: TJournalSettingsForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
