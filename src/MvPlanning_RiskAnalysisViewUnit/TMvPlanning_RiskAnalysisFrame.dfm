object MvPlanning_RiskAnalysisFrame: TMvPlanning_RiskAnalysisFrame
  object PageControl: TPageControl
    object BusinessRiskTabSheet: TTabSheet
      object MvMemo11: TMvMemo
        Address = 'business-risk/analysis-help-text'
      end
      object MvMemo10: TMvMemo
        Address = 'business-risk/analysis-text'
      end
    end
    object InherentRiskTabSheet: TTabSheet
      object MvMemo1: TMvMemo
        Address = 'inherent-risk/analysis-help-text'
      end
      object MvMemo3: TMvMemo
        Address = 'inherent-risk/analysis-text'
      end
    end
    object ControlRiskTabSheet: TTabSheet
      object MvMemo4: TMvMemo
        Address = 'control-risk/analysis-help-text'
      end
      object MvMemo5: TMvMemo
        Address = 'control-risk/analysis-text'
      end
    end
    object DiscoveryRiskTabSheet: TTabSheet
      object MvMemo6: TMvMemo
        Address = 'discovery-risk/analysis-help-text'
      end
      object DiscoveryRiskAnalysis_MvMemo: TMvMemo
        Address = 'discovery-risk/analysis-text'
      end
    end
    object TotalAuditRiskTabSheet: TTabSheet
      object MvMemo8: TMvMemo
        Address = 'total-audit-risk/analysis-help-text'
      end
      object TotalAuditRiskAnalysis_MvMemo: TMvMemo
        Address = 'total-audit-risk/analysis-text'
      end
    end
    object NO_Risk_TabSheet: TTabSheet
      object DiscloseRisk_NO_MvMemo: TMvMemo
        Address = 'audit-risk/discloserisk-text'
      end
      object AuditRisk_NO_MvMemo: TMvMemo
        Address = 'audit-risk/auditrisk-text'
      end
    end
  end
end
