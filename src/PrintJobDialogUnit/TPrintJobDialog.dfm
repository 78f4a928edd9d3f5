object PrintJobDialog: TPrintJobDialog
  object BtnCancel: TButton
    OnClick = btnCancelClick
  end
end
