object LkForm: TLkForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
