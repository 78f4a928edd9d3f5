object ZalviNorPersonSearchForm: TZalviNorPersonSearchForm
  object SearchButton: TButton
    Action = SearchAction
  end
  object ChooseButton: TButton
    Action = ChooseAction
  end
  object CancelButton: TButton
    Action = CancelAction
  end
end
