object FileSelectionForm: TFileSelectionForm
  object ListView: TListView
    Columns = <
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end
      item
        Tag = 62
      end>
  end
end
