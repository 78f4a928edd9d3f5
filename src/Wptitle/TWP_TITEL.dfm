object WP_TITEL: TWP_TITEL
  object Avbryt: TButton
    ModalResult = mrCancel
  end
end
