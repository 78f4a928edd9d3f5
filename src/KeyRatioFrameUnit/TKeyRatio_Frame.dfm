object KeyRatio_Frame: TKeyRatio_Frame
  object KeyRatioMvEndless: TMvEndless
    FixedCols = 0
    Address = 'year-data'
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'KeyRatio_Frame.KeyRatioNameStrMvComboBox'
      True
      'ver 3'
      ''
      100
      1
      False
      'KeyRatio_Frame.KeyRatioYear1FloatMvEdit'
      True
      'ver 3'
      ''
      100
      1
      False
      'KeyRatio_Frame.KeyRatioYear2FloatMvEdit'
      True
      'ver 3'
      ''
      100
      1
      False
      'KeyRatio_Frame.KeyRatioYear3FloatMvEdit'
      True
      'ver 3'
      ''
      100
      1
      False
      'KeyRatio_Frame.KeyRatioYear4FloatMvEdit'
      True)
  end
  object KeyRatioNameStrMvComboBox: TStrMvComboBox
    Address = 'year-data/text'
  end
  object KeyRatioYear1FloatMvEdit: TFloatMvEdit
    Address = 'year-data/year1'
  end
  object KeyRatioYear2FloatMvEdit: TFloatMvEdit
    Address = 'year-data/year2'
  end
  object KeyRatioYear3FloatMvEdit: TFloatMvEdit
    Address = 'year-data/year3'
  end
  object KeyRatioYear4FloatMvEdit: TFloatMvEdit
    Address = 'year-data/year4'
  end
  object Date1MvEdit: TDateMvEdit
    Address = 'date1'
  end
  object Date2MvEdit: TDateMvEdit
    Address = 'date2'
  end
  object Date3MvEdit: TDateMvEdit
    Address = 'date3'
  end
  object Date4MvEdit: TDateMvEdit
    Address = 'date4'
  end
  object KeyRatioAnnotations_MvMemo: TMvMemo
    Address = 'annotations'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-description'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-description'
  end
end
