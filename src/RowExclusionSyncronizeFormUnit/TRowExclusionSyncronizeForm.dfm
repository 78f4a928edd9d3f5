object RowExclusionSyncronizeForm: TRowExclusionSyncronizeForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
