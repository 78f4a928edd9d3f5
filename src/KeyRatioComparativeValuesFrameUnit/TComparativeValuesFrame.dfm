object ComparativeValuesFrame: TComparativeValuesFrame
  object MvLabel1: TMvLabel
    Address = 'year-no'
  end
  object MvLabel2: TMvLabel
    Address = 'SNI-code'
  end
  object MvLabel3: TMvLabel
    Address = 'no-of-comp'
  end
  object MvLabel4: TMvLabel
    Address = 'sel-no-of-empl'
  end
  object MvLabel5: TMvLabel
    Address = 'source-statistics'
  end
  object RegionMvLabel: TMvLabel
    Address = 'region'
  end
end
