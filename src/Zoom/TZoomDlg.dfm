object ZoomDlg: TZoomDlg
  object BtnCancel: TButton
    ModalResult = mrCancel
  end
end
