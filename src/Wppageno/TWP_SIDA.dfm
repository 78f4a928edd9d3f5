object WP_SIDA: TWP_SIDA
  object Avbryt: TButton
    ModalResult = mrCancel
  end
end
