object ExpressionForm: TExpressionForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object AnythingInButton: TButton
    OnClick = InsertCommand
  end
  object IsEmptyButton: TButton
    OnClick = InsertCommand
  end
  object ANDButton: TButton
    OnClick = InsertLogical
  end
  object ORButton: TButton
    OnClick = InsertLogical
  end
  object NOTButton: TButton
    OnClick = InsertLogical
  end
  object EqualButton: TButton
    OnClick = InsertRelational
  end
  object DiffrentFormButton: TButton
    OnClick = InsertRelational
  end
  object GreaterOrEqualButton: TButton
    OnClick = InsertRelational
  end
  object LesserOrEqualButton: TButton
    OnClick = InsertRelational
  end
  object XORButton: TButton
    OnClick = InsertLogical
  end
  object LesserButton: TButton
    OnClick = InsertRelational
  end
  object GreaterButton: TButton
    OnClick = InsertRelational
  end
  object GetIntegerDataButton: TButton
    OnClick = InsertCommand
  end
  object GetFloatDataButton: TButton
    OnClick = InsertCommand
  end
  object GetStringDataButton: TButton
    OnClick = InsertCommand
  end
  object GetBooleanDataButton: TButton
    OnClick = InsertCommand
  end
end
