object NjXMLStyleCharacterForm: TNjXMLStyleCharacterForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
