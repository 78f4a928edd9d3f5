object EvaluationOfMaterialityAndRiskFrame: TEvaluationOfMaterialityAndRiskFrame
  object PostMvEndless: TMvEndless
    FixedCols = 0
    Address = '/posts'
    ColumData = (
      'ver 3'
      ''
      250
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.PostStrMvEdit'
      True
      'ver 3'
      ''
      90
      1
      False
      'EvaluationOfMaterialityAndRiskFrame.ClosingBalanceFloatMvEdit'
      True
      'ver 3'
      ''
      90
      1
      False
      'EvaluationOfMaterialityAndRiskFrame.OpeningBalanceFloatMvEdit'
      True
      'ver 3'
      ''
      70
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.MaterialityStrMvComboBox'
      True
      'ver 3'
      ''
      35
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.SpecialRiskMvCheckBox'
      True
      'ver 3'
      ''
      70
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.InherentRiskStrMvComboBox'
      True
      'ver 3'
      ''
      70
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.ControlRiskStrMvComboBox'
      True
      'ver 3'
      ''
      70
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.CombinedRiskStrMvEdit'
      True
      'ver 3'
      ''
      120
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.SubstantiveTestingStrMvComboBox'
      True)
  end
  object PostStrMvEdit: TStrMvEdit
    Address = '/posts/post-name'
  end
  object ClosingBalanceFloatMvEdit: TFloatMvEdit
    Address = '/posts/closing-balance'
  end
  object OpeningBalanceFloatMvEdit: TFloatMvEdit
    Address = '/posts/opening-balance'
  end
  object MaterialityStrMvComboBox: TStrMvComboBox
    Address = '/posts/materiality'
  end
  object SpecialRiskMvCheckBox: TMvCheckBox
    Address = '/posts/special-risk'
  end
  object InherentRiskStrMvComboBox: TStrMvComboBox
    Address = '/posts/inherent-risk'
  end
  object ControlRiskStrMvComboBox: TStrMvComboBox
    Address = '/posts/control-risk'
  end
  object CombinedRiskStrMvEdit: TStrMvEdit
    Address = '/posts/combined-risk'
  end
  object SubstantiveTestingStrMvComboBox: TStrMvComboBox
    Address = '/posts/substantive-testing'
  end
  object AccountClaimMvEndless: TMvEndless
    FixedCols = 0
    Address = '/account-claims'
    ColumData = (
      'ver 3'
      ''
      250
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.AccountClaimTextStrMvEdit'
      True
      'ver 3'
      ''
      80
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.InherentRiskOnAccountingClaimStrMvComboBox'
      True
      'ver 3'
      ''
      80
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.ControlRiskOnAccountingClaimStrMvComboBox'
      True)
  end
  object AccountClaimTextStrMvEdit: TStrMvEdit
    Address = '/account-claims/text'
  end
  object InherentRiskOnAccountingClaimStrMvComboBox: TStrMvComboBox
    Address = '/account-claims/inherent-risk'
  end
  object ControlRiskOnAccountingClaimStrMvComboBox: TStrMvComboBox
    Address = '/account-claims/control-risk'
  end
  object InherentRiskMvEndless: TMvEndless
    Address = 'inherentrisk-grid'
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.InherentRiskMvLabel'
      True
      'ver 3'
      ''
      45
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.InherentRiskSRMvCheckBox'
      True)
  end
  object InherentRiskMvLabel: TMvLabel
    Address = 'inherentrisk-grid/ir-note'
  end
  object InherentRiskSRMvCheckBox: TMvCheckBox
    Address = 'inherentrisk-grid/ir-specialrisk'
  end
  object WCGWMvEndless: TMvEndless
    Address = '/wcgw-grid'
    ColumData = (
      'ver 3'
      ''
      300
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.WCGWMvLabel'
      True
      'ver 3'
      ''
      150
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.ClaimsMvLabel'
      True
      'ver 3'
      ''
      45
      0
      False
      'EvaluationOfMaterialityAndRiskFrame.HasControlMvCheckBox'
      True)
  end
  object WCGWMvLabel: TMvLabel
    Address = '/wcgw-grid/wcgw'
  end
  object ClaimsMvLabel: TMvLabel
    Address = '/wcgw-grid/claim'
  end
  object HasControlMvCheckBox: TMvCheckBox
    Address = '/wcgw-grid/control'
  end
  object HideRowsWithoutBalanceMvCheckBox: TMvCheckBox
    Address = 'hide-posts-without-balance'
  end
  object ShowOnlyEssentialPostsMvCheckBox: TMvCheckBox
    Address = 'show-only-essential-posts'
  end
  object SetOnlyRisksOnPostWithHighMaterialityMvCheckBox: TMvCheckBox
    Address = 'risks-on-post-with-high-materiality'
  end
end
