object NjXMLStyleParagraphForm: TNjXMLStyleParagraphForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
