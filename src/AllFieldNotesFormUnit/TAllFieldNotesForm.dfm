object AllFieldNotesForm: TAllFieldNotesForm
  object ListBox: TListBox
    MultiSelect = True
  end
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
