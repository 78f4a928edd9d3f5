object SelColsToShowForm: TSelColsToShowForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
