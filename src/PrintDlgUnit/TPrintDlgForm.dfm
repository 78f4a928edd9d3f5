object PrintDlgForm: TPrintDlgForm
  object PrintButton: TButton
    Action = PrintAction
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object PreviewButton: TButton
    Action = PreviewAction
  end
  object PrintPDFButton: TButton
    Action = PrintPDFAction
  end
end
