object BureauNotesForm: TBureauNotesForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
