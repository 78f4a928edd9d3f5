object NjXMLCellStyleForm: TNjXMLCellStyleForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
