object JournalEntryForm: TJournalEntryForm
  object MainFrameViewer: TJournalEntryFormMainFrameViewer
    Header = Frame2Viewer
  end
  object ClearButton: TButton
    Action = ClearAction
  end
  object FirstToolButton: TToolButton
    Action = FirstAction
  end
  object PrevToolButton: TToolButton
    Action = PrevAction
  end
  object NextToolButton: TToolButton
    Action = NextAction
  end
  object LastToolButton: TToolButton
    Action = LastAction
  end
  object PrintToolButton: TToolButton
    Action = PrintAction
  end
  object CalculatorToolButton: TToolButton
    Action = CalculatorAction
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
