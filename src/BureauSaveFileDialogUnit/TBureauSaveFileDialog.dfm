object BureauSaveFileDialog: TBureauSaveFileDialog
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
