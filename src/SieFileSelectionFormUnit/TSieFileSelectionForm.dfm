object SieFileSelectionForm: TSieFileSelectionForm
  object FileListView: TListView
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
      end
      item
      end
      item
      end>
  end
  object FileExtentionComboBox: TComboBox
    Items.Strings = (
      '*.se;*.si;*.sie'
      '*.*')
  end
end
