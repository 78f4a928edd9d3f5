object SieReaderResultForm: TSieReaderResultForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
