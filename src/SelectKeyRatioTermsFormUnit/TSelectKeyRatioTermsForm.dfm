object SelectKeyRatioTermsForm: TSelectKeyRatioTermsForm
  object CancelButton: TButton
    ModalResult = mrCancel
  end
end
