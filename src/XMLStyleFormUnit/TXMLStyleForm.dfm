object XMLStyleForm: TXMLStyleForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
