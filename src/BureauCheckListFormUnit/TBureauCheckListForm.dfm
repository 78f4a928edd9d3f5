object BureauCheckListForm: TBureauCheckListForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
