object SelectWorkPaperPrintoutOptions: TSelectWorkPaperPrintoutOptions
  object CancelBtn: TButton
    ModalResult = mrCancel
  end
end
