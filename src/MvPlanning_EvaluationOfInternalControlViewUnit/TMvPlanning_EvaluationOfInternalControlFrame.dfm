object MvPlanning_EvaluationOfInternalControlFrame: TMvPlanning_EvaluationOfInternalControlFrame
  object MvMemo1: TMvMemo
    Address = 'internal-control-description'
  end
  object InternalControlTextMvMemo: TMvMemo
    Address = 'internal-control-text'
  end
end
