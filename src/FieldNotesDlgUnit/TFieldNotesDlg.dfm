object FieldNotesDlg: TFieldNotesDlg
  object OkButton: TButton
    ModalResult = mrOk
  end
end
