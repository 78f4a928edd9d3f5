object NjXMLTabForm: TNjXMLTabForm
  object AddButton: TButton
    Action = AddButtonAction
  end
  object DeleteButton: TButton
    Action = RemoveButtonAction
  end
  object DeleteAllButton: TButton
    Action = RemoveAllbuttonAction
  end
  object TabTypeRadioGroup: TRadioGroup
    Items.Strings = (
      'Vänster'
      'Höger'
      'Centrerad'
      'Decimal')
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
