object AddPositionDlg: TAddPositionDlg
  object OkButton: TButton
    ModalResult = mrOk
  end
end
