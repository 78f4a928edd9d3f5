object ComparativeValuesBasicFrame: TComparativeValuesBasicFrame
  object SNIStrMvEdit: TStrMvEdit
    Address = '/key-ratio-engine/SNI-code'
  end
end
