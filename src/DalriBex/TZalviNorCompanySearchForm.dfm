object ZalviNorCompanySearchForm: TZalviNorCompanySearchForm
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
