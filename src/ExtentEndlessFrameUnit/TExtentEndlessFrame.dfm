object ExtentEndlessFrame: TExtentEndlessFrame
  object Extent_MvEndless: TMvEndless
    Address = 'extent-endless'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'ExtentEndlessFrame.Extent_Label_StrMvEdit'
      True
      'ver 3'
      ''
      20
      0
      False
      'ExtentEndlessFrame.ExtentChkBox_MvCheckBox'
      False)
  end
  object Extent_Label_StrMvEdit: TStrMvEdit
    Address = 'extent-endless/labeltext-edit'
  end
  object ExtentChkBox_MvCheckBox: TMvCheckBox
    Address = 'extent-endless/chkbox'
    ModelTrueText = 'yes'
  end
  object MvLabel1: TMvLabel
    Address = 'extent-caption'
  end
end
