object ExpressionForm: TExpressionForm
  object OKButton: TButton
    ModalResult = mrOk
  end
end
