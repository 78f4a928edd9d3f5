object FileListForm: TFileListForm
  object PathLabeledLine: TLabeledLine
    Caption = 'Bibliotek'
  end
  object ListView: TListView
    Columns = <
      item
        Caption = 'Företagsnamn/Beskrivning'
      end
      item
        Caption = 'Filnamn'
      end
      item
        Caption = 'Sökväg'
      end
      item
        Caption = 'Datum'
      end>
  end
  object FindSpeedButton: TSpeedButton
    Action = FindAction
  end
  object ChangeDescriptionButton: TButton
    Action = ChangeDescriptionAction
  end
  object DeleteFileButton: TButton
    Action = DeleteFileAction
  end
  object PrintButton: TButton
    Action = PrintAction
  end
  object EMailButton: TButton
    Action = EMailAction
  end
  object OpenFileButton: TButton
    ModalResult = mrOk
  end
  object CloseButton: TButton
    ModalResult = mrCancel
  end
  object HelpButton: TButton
    Action = HelpAction
  end
  object ShowCheckedOutFilesCheckBox: TCheckBox
    Action = ShowCheckOutFilesAction
  end
  object HandleCheckOutBitBtn: TBitBtn
    Action = HandleCheckOutAction
  end
  object CheckOutPopupMenu: TPopupMenu
    object Checkout1: TMenuItem
      Action = CheckOutAction
    end
    object Checkin1: TMenuItem
      Action = CheckInAction
    end
    object Undocheckout1: TMenuItem
      Action = UndoCheckOutAction
    end
  end
end
