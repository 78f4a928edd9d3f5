object ZalviNorCompanySearchForm: TZalviNorCompanySearchForm
  object SearchButton: TButton
    Action = SearchAction
  end
  object ChooseButton: TButton
    Action = ChooseAction
  end
  object CancelButton: TButton
    Action = CancelAction
  end
  object CompaniesListView: TListView
    Columns = <
      item
      end
      item
      end
      item
      end
      item
      end
      item
      end>
  end
end
