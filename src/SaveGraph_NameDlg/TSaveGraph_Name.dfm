object SaveGraph_Name: TSaveGraph_Name
  object CancelBtn: TButton
    ModalResult = mrCancel
  end
end
