object PreviewForm: TPreviewForm
  object BtnClose: TBitBtn
    ModalResult = mrCancel
  end
end
