object MvPlanning_BudgetFrame: TMvPlanning_BudgetFrame
  object BudgetMvEndless: TMvEndless
    Address = 'budget-grid'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    OnDeleteEndlessRow = BudgetMvEndlessDeleteEndlessRow
    ColumData = (
      'ver 3'
      ''
      60
      0
      False
      'MvPlanning_BudgetFrame.CodeStrMvEdit'
      True
      'ver 3'
      ''
      200
      0
      False
      'MvPlanning_BudgetFrame.OperationStrMvEdit'
      True
      'ver 3'
      ''
      50
      1
      False
      'MvPlanning_BudgetFrame.Time1FloatMvEdit'
      True
      'ver 3'
      ''
      50
      1
      False
      'MvPlanning_BudgetFrame.Time2FloatMvEdit'
      True
      'ver 3'
      ''
      50
      1
      False
      'MvPlanning_BudgetFrame.Time3FloatMvEdit'
      True
      'ver 3'
      ''
      50
      1
      False
      'MvPlanning_BudgetFrame.Time4FloatMvEdit'
      True
      'ver 3'
      ''
      50
      1
      False
      'MvPlanning_BudgetFrame.Time5FloatMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'MvPlanning_BudgetFrame.SumTimeFloatMvEdit'
      True
      'ver 3'
      ''
      70
      0
      False
      'MvPlanning_BudgetFrame.StartDateStrMvEdit'
      True
      'ver 3'
      ''
      70
      0
      False
      'MvPlanning_BudgetFrame.EndDateStrMvEdit'
      True
      'ver 3'
      ''
      80
      1
      False
      'MvPlanning_BudgetFrame.SumMoneyFloatMvEdit'
      True
      'ver 3'
      ''
      80
      1
      False
      'MvPlanning_BudgetFrame.SumMoneyLastYearFloatMvEdit'
      True)
  end
  object CodeStrMvEdit: TStrMvEdit
    Address = 'budget-grid/code'
  end
  object OperationStrMvEdit: TStrMvEdit
    Address = 'budget-grid/text'
  end
  object SumTimeFloatMvEdit: TFloatMvEdit
    Address = 'budget-grid/tot-operation-hours'
  end
  object StartDateStrMvEdit: TStrMvEdit
    Address = 'budget-grid/start'
  end
  object EndDateStrMvEdit: TStrMvEdit
    Address = 'budget-grid/end'
  end
  object SumMoneyFloatMvEdit: TFloatMvEdit
    Address = 'budget-grid/cost'
  end
  object SumMoneyLastYearFloatMvEdit: TFloatMvEdit
    Address = 'budget-grid/cost-last-year'
  end
  object MvMemo1: TMvMemo
    Address = 'annotations'
  end
end
