object MvAssignmentEntryFrame: TMvAssignmentEntryFrame
  object AssignmentEntryModelView: TView
    CallUpdatedForAllAddresses = True
    OnUpdated = AssignmentEntryModelViewUpdated
  end
  object AssignmetEntry_PageControl: TPageControl
    object TabSheet1: TTabSheet
    end
    object TabSheet2: TTabSheet
    end
    object MultiUserTabSheet: TTabSheet
    end
    object TabSheet3: TTabSheet
    end
  end
  object AssignmentStaff_MvEndless: TMvEndless
    Address = 'assignmentstaff-model-endless'
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    OnDeleteEndlessRow = AssignmentStaff_MvEndlessDeleteEndlessRow
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_FirstName_StrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_Surname_StrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_Initials_StrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_PersCodeNo_StrMvEdit'
      True
      'ver 3'
      ''
      178
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_Position_StrMvComboBox'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_EmployeNo_StrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.AssignStaff_MNENo_StrMvEdit'
      True)
  end
  object AssignStaff_FirstName_StrMvEdit: TStrMvEdit
    Address = 'assignmentstaff-model-endless/first-name-edit'
  end
  object AssignStaff_Surname_StrMvEdit: TStrMvEdit
    Address = 'assignmentstaff-model-endless/surname-edit'
  end
  object AssignStaff_Initials_StrMvEdit: TStrMvEdit
    Address = 'assignmentstaff-model-endless/initials-edit'
  end
  object AssignStaff_PersCodeNo_StrMvEdit: TStrMvEdit
    Address = 'assignmentstaff-model-endless/perscode-edit'
  end
  object AssignStaff_Position_StrMvComboBox: TStrMvComboBox
    Address = 'assignmentstaff-model-endless/value-position-strcombo'
  end
  object AssignStaff_EmployeNo_StrMvEdit: TStrMvEdit
    Address = 'assignmentstaff-model-endless/employeno-edit'
  end
  object ElectedStartDateMvEdit: TDateMvEdit
    Address = 'elected-start-date'
  end
  object MultiUserCheckBox: TMvCheckBox
    Address = 'multiuser-chkbox'
  end
  object OtherServices_MvEndless: TMvEndless
    Address = 'other-services-endless'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.OtherServices_Label_StrMvEdit'
      True
      'ver 3'
      ''
      20
      0
      False
      'MvAssignmentEntryFrame.OtherServicesChkBox_MvCheckBox'
      False)
  end
  object OtherServices_Label_StrMvEdit: TStrMvEdit
    Address = 'other-services-endless/labeltext-edit'
  end
  object OtherServicesChkBox_MvCheckBox: TMvCheckBox
    Address = 'other-services-endless/chkbox'
  end
  object OtherAnnotationsText_MvMemo: TMvMemo
    Address = 'other-services-annotationstext-memo'
  end
  object BudgetMvEndless: TMvEndless
    Address = 'budget-grid'
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    OnDeleteEndlessRow = BudgetMvEndlessDeleteEndlessRow
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.CodeStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.OperationStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.Time1FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.Time2FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.Time3FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.Time4FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.Time5FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.SumTimeFloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.StartDateStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.EndDateStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.SumMoneyFloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvAssignmentEntryFrame.SumMoneyLastYearFloatMvEdit'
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
  object SumMoneyFloatMvEdit: TFloatMvEdit
    Address = 'budget-grid/cost'
  end
  object SumMoneyLastYearFloatMvEdit: TFloatMvEdit
    Address = 'budget-grid/cost-last-year'
  end
  object AnnotationMvMemo: TMvMemo
    Address = 'annotations'
  end
  object StartDateStrMvEdit: TStrMvEdit
    Address = 'budget-grid/start'
  end
  object EndDateStrMvEdit: TStrMvEdit
    Address = 'budget-grid/end'
  end
  object ElectedEndDateMvEdit: TDateMvEdit
    Address = 'elected-end-date'
  end
  object LockSignedNodesMvCheckBox: TMvCheckBox
    Address = 'LockSignedNodes'
  end
  object audit_fees_FloatMvEdit: TFloatMvEdit
    Address = 'audit-fees'
  end
  object fee_for_other_tasks_FloatMvEdit: TFloatMvEdit
    Address = 'fee-for-other-tasks'
  end
  object fee_in_total_FloatMvEdit: TFloatMvEdit
    Address = 'fee-in-total'
  end
end
