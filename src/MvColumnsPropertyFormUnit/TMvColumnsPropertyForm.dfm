object MvColumnsPropertyForm: TMvColumnsPropertyForm
  object CloseButton: TButton
    ModalResult = mrCancel
  end
end
