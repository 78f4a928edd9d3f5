object JournalEntryQueryForm: TJournalEntryQueryForm
  object PageControl: TPageControl
    object TabSheet1: TTabSheet
    end
    object TabSheet2: TTabSheet
    end
    object TabSheet3: TTabSheet
    end
    object TabSheet4: TTabSheet
    end
    object TabSheet5: TTabSheet
    end
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
