object ChooseMallForm: TChooseMallForm
  object HeaderControl: THeaderControl
    Sections = <
      item
      end
      item
      end
      item
      end>
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
