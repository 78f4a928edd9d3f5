object MvRichEditForm: TMvRichEditForm
  object SaveButton: TButton
    ModalResult = mrOk
  end
end
