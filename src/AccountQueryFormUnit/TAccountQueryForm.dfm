object AccountQueryForm: TAccountQueryForm
  object PageControl: TPageControl
    object TabSheet1: TTabSheet
    end
    object TabSheet2: TTabSheet
    end
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
