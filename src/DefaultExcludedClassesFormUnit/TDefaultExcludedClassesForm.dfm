object DefaultExcludedClassesForm: TDefaultExcludedClassesForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
