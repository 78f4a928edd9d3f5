object MvRichEditForm: TMvRichEditForm
  object SaveButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
