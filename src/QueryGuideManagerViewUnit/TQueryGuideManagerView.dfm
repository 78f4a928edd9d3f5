object QueryGuideManagerView: TQueryGuideManagerView
  object PrintVLMAction: TAction
    OnExecute = PrintVlmActionExecute
    OnUpdate = PrintVlmActionUpdate
  end
  object PopupMenu: TPopupMenu
    object Select1: TMenuItem
      Action = SelectAction
    end
    object Save1: TMenuItem
      Action = SaveAction
    end
    object Saveas1: TMenuItem
      Action = SaveAsAction
    end
    object Printdocument1: TMenuItem
      object PrintText: TMenuItem
        Action = PrintWPAction
      end
      object PrintFrom: TMenuItem
        Action = PrintVLMAction
      end
    end
    object Close1: TMenuItem
      Action = CloseAction
    end
    object Open: TMenuItem
      Action = OpenAction
    end
  end
end
