object EditSignForm: TEditSignForm
  object Cancel_Button: TButton
    ModalResult = mrCancel
  end
end
