object MvRoutineDescriptionFrame: TMvRoutineDescriptionFrame
  object BottomGridPanel: TGridPanel
    RowCollection = <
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
      end
      item
      end
      item
      end>
  end
  object DescriptionTextMvMemo: TMvMemo
    Address = 'descriptiontext-memo'
  end
  object ApplicationMvEndless: TMvEndless
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'MvRoutineDescriptionFrame.ApplicationMvLabel'
      True
      'ver 3'
      ''
      40
      0
      False
      'MvRoutineDescriptionFrame.EffectiveMvCheckBox'
      False)
  end
  object PostSumMvEndless: TMvEndless
    Address = 'sald-grid'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'MvRoutineDescriptionFrame.PostTextStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvRoutineDescriptionFrame.ProcessValueFloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvRoutineDescriptionFrame.ProcessValueIBFloatMvEdit'
      True)
  end
  object ProcessValueFloatMvEdit: TFloatMvEdit
    Address = 'sald-grid/value'
  end
  object PostTextStrMvEdit: TStrMvEdit
    Address = 'sald-grid/post-text'
  end
  object HoldWcgwFromActionlistMvCheckBox: TMvCheckBox
    Address = 'wcgw-use-action-list'
  end
  object WCGWMvEndless: TMvEndless
    Address = 'wcgw-grid'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      250
      0
      False
      'MvRoutineDescriptionFrame.WCGWMvLabel'
      True
      'ver 3'
      ''
      150
      0
      False
      'MvRoutineDescriptionFrame.ClaimsMvLabel'
      True
      'ver 3'
      ''
      40
      0
      False
      'MvRoutineDescriptionFrame.HasControlMvCheckBox'
      False)
  end
  object WCGWMvLabel: TMvLabel
    Address = 'wcgw-grid/wcgw'
  end
  object ClaimsMvLabel: TMvLabel
    Address = 'wcgw-grid/claim'
  end
  object HasControlMvCheckBox: TMvCheckBox
    Address = 'wcgw-grid/control'
  end
  object WcgwMvMemo: TMvMemo
    Address = 'wcgw-text'
  end
  object HoldControlsWithSpecialRiskFromActionlistMvCheckBox: TMvCheckBox
    Address = 'controls-use-action-list'
  end
  object InternalControlsWithSpecialRiskMvMemo: TMvMemo
    Address = 'ctrls-with-special-risk-text'
  end
  object ShowDetailsMvCheckBox: TMvCheckBox
    Address = 'show-details'
  end
  object InternalControlNoSpecialRiskMvEndless: TMvEndless
    Address = 'no-special-risk-control-grid'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'MvRoutineDescriptionFrame.InternalControlNoSpecialRiskColMvLabel'
      True
      'ver 3'
      ''
      150
      0
      False
      'MvRoutineDescriptionFrame.TypeOfControlNoSpecialRiskMvLabel'
      True)
  end
  object InternalControlNoSpecialRiskColMvLabel: TMvLabel
    Address = 'no-special-risk-control-grid/control'
  end
  object TypeOfControlNoSpecialRiskMvLabel: TMvLabel
    Address = 'no-special-risk-control-grid/type-of-control'
  end
  object WalkThroughMvMemo: TMvMemo
    Address = 'walk-through-text'
  end
  object TestplanICMvMemo: TMvMemo
    Address = 'test-plan-ic'
  end
  object ConclusionOfMadeTestsMvMemo: TMvMemo
    Address = 'conclusion-of-tests'
  end
  object ObservationsTextMvMemo: TMvMemo
    Address = 'observations'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object CtrlsWithSpecialRiskMvMemo: TMvMemo
    Address = 'ctrls-with-special-risk-memo'
  end
  object FillInApplicationMvEndless: TMvEndless
    Address = 'applications-fillin'
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'MvRoutineDescriptionFrame.ApplicationStrMvEdit'
      True
      'ver 3'
      ''
      40
      0
      False
      'MvRoutineDescriptionFrame.MvCheckBox2'
      False)
  end
  object ApplicationStrMvEdit: TStrMvEdit
    Address = 'applications-fillin/application-memo'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'applications-fillin/effective-checkbox'
  end
  object ProcessValueIBFloatMvEdit: TFloatMvEdit
    Address = 'sald-grid/valueib'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
end
