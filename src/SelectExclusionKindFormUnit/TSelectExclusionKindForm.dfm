object SelectExclusionKindForm: TSelectExclusionKindForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
