object DocGenView: TDocGenView
  object TreeViewPopupMenu: TPopupMenu
    object Addgroup1: TMenuItem
      Action = AddGroupAction
    end
    object Addnode1: TMenuItem
      Action = AddNodeAction
    end
    object Delete1: TMenuItem
      Action = DeleteAction
    end
    object Rename1: TMenuItem
      Action = RenameNodeAction
    end
    object Copyactivenode1: TMenuItem
      Action = CopyNodeAction
    end
    object Pastenode1: TMenuItem
      Action = PasteNodeAction
    end
  end
end
