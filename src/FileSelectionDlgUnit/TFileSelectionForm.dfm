object FileSelectionForm: TFileSelectionForm
  object ListView: TListView
    Columns = <
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end>
  end
  object OpenButton: TButton
    Action = OpenAction
  end
  object CloseButton: TButton
    ModalResult = mrCancel
  end
  object PrintButton: TButton
    Action = PrintAction
  end
  object DeleteFileButton: TButton
    Action = DeleteAction
  end
  object ConvertAllButton: TButton
    Action = ConvertAllAction
  end
  object EmailButton: TButton
    Action = EmailAction
  end
  object VPAnalysReportButton: TButton
    Action = AnalysisReportAction
  end
  object ChangePathButton: TButton
    Action = ChangePathAction
  end
  object OpenSingleFormButton: TButton
    Action = OpenSingleFormAction
  end
  object OpenAction: TAction
    OnUpdate = FileSelectedInList
  end
  object DeleteAction: TAction
    OnUpdate = FileSelectedInList
  end
end
