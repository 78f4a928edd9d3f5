object SelectRowManagerRoundRowForm: TSelectRowManagerRoundRowForm
  object YesButton: TButton
    ModalResult = mrYes
  end
end
