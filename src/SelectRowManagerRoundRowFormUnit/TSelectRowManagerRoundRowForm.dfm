object SelectRowManagerRoundRowForm: TSelectRowManagerRoundRowForm
  object RowDescriptionLabel: TLabel
    Caption = 'Vill du göra raden "%s" till avrundningsrad?'
  end
  object CurrentRowLabel: TLabel
    Caption = 'Avrundningsrad för %0:s: %1:s'
  end
  object YesButton: TButton
    ModalResult = mrYes
  end
  object NoButton: TButton
    ModalResult = mrNo
  end
end
