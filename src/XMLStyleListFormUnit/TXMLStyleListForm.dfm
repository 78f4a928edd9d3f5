object XMLStyleListForm: TXMLStyleListForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
