object ComparativeValuesBasicFrame: TComparativeValuesBasicFrame
  object SNIStrMvEdit: TStrMvEdit
    Address = '/key-ratio-engine/SNI-code'
  end
  object AddSpeedButton: TSpeedButton
    Action = AddYearAction
  end
  object SNISpeedButton: TSpeedButton
    Action = FetchSNIAction
  end
  object PopupMenu: TPopupMenu
    object Addyear1: TMenuItem
      Action = AddYearAction
    end
    object Importfile1: TMenuItem
      Action = ImportFileAction
    end
    object Goto1: TMenuItem
      Action = GoToSelectedAction
    end
    object FetchSNIcode1: TMenuItem
      Action = FetchSNIAction
    end
    object Delete1: TMenuItem
      Action = DeleteFileAction
    end
  end
end
