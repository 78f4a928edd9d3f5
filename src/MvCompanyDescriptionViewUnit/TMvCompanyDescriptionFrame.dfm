object MvCompanyDescriptionFrame: TMvCompanyDescriptionFrame
  object BottomScrollBox: TScrollBox
    object MultCompanyPanel: TPanel
      object PageControl: TPageControl
        object Bookkeeping_Text_TabSheet: TTabSheet
          object MvMemo10: TMvMemo
            Address = 'accounting-and-valuation-principles'
          end
          object MvCheckBox17: TMvCheckBox
            Address = 'add-to-pm-accounting-and-valuation-principles'
          end
          object MvCheckBox18: TMvCheckBox
            Address = 'add-to-letter-accounting-and-valuation-principles'
          end
          object MvCheckBox59: TMvCheckBox
            Address = 'add-to-modified-accounting-and-valuation-principles'
          end
          object MvMemo11: TMvMemo
            Address = 'special-legal-requirements'
          end
          object MvCheckBox36: TMvCheckBox
            Address = 'add-to-pm-special-legal-requirements'
          end
          object MvCheckBox35: TMvCheckBox
            Address = 'add-to-letter-special-legal-requirements'
          end
          object MvCheckBox58: TMvCheckBox
            Address = 'add-to-modified-special-legal-requirements'
          end
          object MvMemo3: TMvMemo
            Address = 'accounting-issues'
          end
          object MvCheckBox4: TMvCheckBox
            Address = 'add-to-pm-accounting-issues'
          end
          object MvCheckBox9: TMvCheckBox
            Address = 'add-to-letter-accounting-issues'
          end
          object MvCheckBox57: TMvCheckBox
            Address = 'add-to-modified-accounting-issues'
          end
          object MvMemo5: TMvMemo
            Address = 'related-parties'
          end
          object MvCheckBox21: TMvCheckBox
            Address = 'add-to-pm-related-parties'
          end
          object MvCheckBox22: TMvCheckBox
            Address = 'add-to-letter-related-parties'
          end
          object MvCheckBox56: TMvCheckBox
            Address = 'add-to-modified-related-parties'
          end
          object MvMemo8: TMvMemo
            Address = 'accounting-estimates'
          end
          object MvCheckBox23: TMvCheckBox
            Address = 'add-to-pm-accounting-estimates'
          end
          object MvCheckBox24: TMvCheckBox
            Address = 'add-to-letter-accounting-estimates'
          end
          object MvCheckBox55: TMvCheckBox
            Address = 'add-to-modified-accounting-estimates'
          end
          object MvMemo9: TMvMemo
            Address = 'unusual-transactions'
          end
          object MvCheckBox25: TMvCheckBox
            Address = 'add-to-pm-unusual-transactions'
          end
          object MvCheckBox26: TMvCheckBox
            Address = 'add-to-letter-unusual-transactions'
          end
          object MvCheckBox54: TMvCheckBox
            Address = 'add-to-modified-unusual-transactions'
          end
          object FiscalMvMemo: TMvMemo
            Address = 'tax-issues'
          end
          object MvCheckBox27: TMvCheckBox
            Address = 'add-to-pm-tax-issues'
          end
          object MvCheckBox28: TMvCheckBox
            Address = 'add-to-letter-tax-issues'
          end
          object MvCheckBox53: TMvCheckBox
            Address = 'add-to-modified-tax-issues'
          end
          object ChargeMvMemo: TMvMemo
            Address = 'charge-issues'
          end
          object MvCheckBox29: TMvCheckBox
            Address = 'add-to-pm-charge-issues'
          end
          object MvCheckBox30: TMvCheckBox
            Address = 'add-to-letter-charge-issues'
          end
          object MvCheckBox52: TMvCheckBox
            Address = 'add-to-modified-charge-issues'
          end
          object AuditMVMemo: TMvMemo
            Address = 'audit-related-challenges'
          end
          object MvCheckBox31: TMvCheckBox
            Address = 'add-to-pm-audit-related-challenges'
          end
          object MvCheckBox32: TMvCheckBox
            Address = 'add-to-letter-audit-related-challenges'
          end
          object MvCheckBox51: TMvCheckBox
            Address = 'add-to-modified-audit-related-challenges'
          end
          object MvMemo4: TMvMemo
            Address = 'conclusion'
          end
          object MvCheckBox33: TMvCheckBox
            Address = 'add-to-pm-conclusion'
          end
          object MvCheckBox34: TMvCheckBox
            Address = 'add-to-letter-conclusion'
          end
          object MvCheckBox50: TMvCheckBox
            Address = 'add-to-modified-conclusion'
          end
          object MvCheckBox19: TMvCheckBox
            Visible = False
          end
          object MvCheckBox20: TMvCheckBox
            Visible = False
          end
        end
        object ErrorPanel_TabSheet: TTabSheet
          object Result1Memo: TMvMemo
            Address = 'result1-memo'
          end
          object SmallCompanyMemo: TMvMemo
            Width = 705
            Address = 'smallcompany-memo'
          end
          object FinancialReportErrorsMvEndless: TMvEndless
            FixedCols = 0
            Address = 'financial-report-errors'
            EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
            ColumData = (
              'ver 3'
              ''
              250
              0
              False
              'MvCompanyDescriptionFrame.PressFREMvMemo'
              True
              'ver 3'
              ''
              250
              0
              False
              'MvCompanyDescriptionFrame.ReasonFREMvMemo'
              True
              'ver 3'
              ''
              250
              0
              False
              'MvCompanyDescriptionFrame.BehaviourFREMvMemo'
              True)
          end
          object PressFREMvMemo: TMvMemo
            Address = 'financial-report-errors/press'
          end
          object ReasonFREMvMemo: TMvMemo
            Address = 'financial-report-errors/reason'
          end
          object BehaviourFREMvMemo: TMvMemo
            Address = 'financial-report-errors/behaviour'
          end
          object OwnerErrorsMvEndless: TMvEndless
            FixedCols = 0
            Address = 'owner-errors'
            EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
            ColumData = (
              'ver 3'
              ''
              250
              0
              False
              'MvCompanyDescriptionFrame.PressOEMvMemo'
              True
              'ver 3'
              ''
              250
              0
              False
              'MvCompanyDescriptionFrame.ReasonOEMvMemo'
              True
              'ver 3'
              ''
              250
              0
              False
              'MvCompanyDescriptionFrame.BehaviourOEMvMemo'
              True)
          end
          object PressOEMvMemo: TMvMemo
            Address = 'owner-errors/press'
          end
          object ReasonOEMvMemo: TMvMemo
            Address = 'owner-errors/reason'
          end
          object BehaviourOEMvMemo: TMvMemo
            Address = 'owner-errors/behaviour'
          end
          object UnexpectedMemo: TMvMemo
            Address = 'unexpected-memo'
          end
          object InherentRiskWithSRMvEndless: TMvEndless
            FixedCols = 0
            Address = 'inherentrisk-grid'
            EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
            ColumData = (
              'ver 3'
              ''
              400
              0
              False
              'MvCompanyDescriptionFrame.InherentRiskSRMvMemo'
              True
              'ver 3'
              ''
              150
              0
              False
              'MvCompanyDescriptionFrame.PostConnectedToIRMvLabel'
              True
              'ver 3'
              ''
              150
              0
              False
              'MvCompanyDescriptionFrame.ConnectedAccountClaim_StrMvEdit'
              True)
          end
          object InherentRiskSRMvMemo: TMvMemo
            Address = 'inherentrisk-grid/inherentrisknot-str'
          end
          object PostConnectedToIRMvLabel: TMvLabel
            Address = 'inherentrisk-grid/postconnectionlist-str'
          end
          object ConnectedAccountClaim_StrMvEdit: TStrMvEdit
            Address = 'inherentrisk-grid/accountclaimconnection-str'
          end
          object ConclusionMemo: TMvMemo
            Address = 'conclusion-memo'
          end
          object MvCheckBox8: TMvCheckBox
            Address = 'add-to-pm-conclusion'
          end
          object MvCheckBox12: TMvCheckBox
            Address = 'add-to-letter-conclusion'
          end
          object MvCheckBox49: TMvCheckBox
            Address = 'add-to-modified-conclusion'
          end
        end
        object ITPanel_TabSheet: TTabSheet
          object ItControlMvCheckBox: TMvCheckBox
          end
          object CompanyMvEndless: TMvEndless
            Address = 'checklist'
            ColumData = (
              'ver 3'
              ''
              25
              0
              False
              'MvCompanyDescriptionFrame.NumberMvLabel'
              True
              'ver 3'
              ''
              400
              0
              False
              'MvCompanyDescriptionFrame.QuestionMvLabel'
              True
              'ver 3'
              ''
              40
              0
              False
              'MvCompanyDescriptionFrame.YesMvCheckBox'
              True
              'ver 3'
              ''
              40
              0
              False
              'MvCompanyDescriptionFrame.NoMvCheckBox'
              True)
          end
          object NumberMvLabel: TMvLabel
            Address = 'checklist/id'
          end
          object QuestionMvLabel: TMvLabel
            Address = 'checklist/caption'
          end
          object YesMvCheckBox: TMvCheckBox
            Address = 'checklist/answer'
            ModelTrueText = 'yes'
          end
          object NoMvCheckBox: TMvCheckBox
            Address = 'checklist/answer'
            ModelTrueText = 'no'
          end
          object EvaluationMemo: TMvMemo
            Address = 'auditor-memo'
          end
          object ApplicationMvEndless: TMvEndless
            FixedCols = 0
            Address = 'applications'
            EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
            OnDeleteEndlessRow = ApplicationMvEndlessDeleteEndlessRow
            ColumData = (
              'ver 3'
              ''
              400
              0
              False
              'MvCompanyDescriptionFrame.ApplicationStrMvEdit'
              True
              'ver 3'
              ''
              60
              0
              False
              'MvCompanyDescriptionFrame.EffectiveMvCheckBox'
              True)
          end
          object ApplicationStrMvEdit: TStrMvEdit
            Address = 'applications/application'
          end
          object EffectiveMvCheckBox: TMvCheckBox
            Address = 'applications/effective'
          end
          object SystemManagerMvMemo: TMvMemo
            Address = 'systemmanager-memo'
          end
          object HardwareMvMemo: TMvMemo
            Address = 'hardware-memo'
          end
          object OperatingSystemMVMemo: TMvMemo
            Width = 705
            Address = 'operatingsystem-memo'
          end
          object ChangesAndUpdatesMvMemo: TMvMemo
            Address = 'changesandupdates-memo'
          end
          object AdmissionMvMemo: TMvMemo
            Address = 'admission-memo'
          end
          object BackupAndSavingMvMemo: TMvMemo
            Address = 'backup-memo'
          end
          object SummaryMvMemo: TMvMemo
            Address = 'summary-memo'
          end
          object MvCheckBox6: TMvCheckBox
            Address = 'add-to-pm-conclusion'
          end
          object MvCheckBox14: TMvCheckBox
            Address = 'add-to-letter-conclusion'
          end
          object MvCheckBox48: TMvCheckBox
            Address = 'add-to-modified-conclusion'
          end
        end
        object CustomerKnowledge_TabSheet: TTabSheet
          object CustomerKnowledgeMvEndless: TMvEndless
            Address = 'checklist'
            ColumData = (
              'ver 3'
              ''
              25
              0
              False
              'MvCompanyDescriptionFrame.NumberMvLabel2'
              True
              'ver 3'
              ''
              400
              0
              False
              'MvCompanyDescriptionFrame.QuestionMvLabel2'
              True
              'ver 3'
              ''
              40
              0
              False
              'MvCompanyDescriptionFrame.YesMvCheckBox2'
              True
              'ver 3'
              ''
              40
              0
              False
              'MvCompanyDescriptionFrame.NoMvCheckBox2'
              True)
          end
          object NumberMvLabel2: TMvLabel
            Address = 'checklist/id'
          end
          object QuestionMvLabel2: TMvLabel
            Address = 'checklist/caption'
          end
          object YesMvCheckBox2: TMvCheckBox
            Address = 'checklist/answer'
            ModelTrueText = 'yes'
          end
          object NoMvCheckBox2: TMvCheckBox
            Address = 'checklist/answer'
            ModelTrueText = 'no'
          end
          object MvMemo12: TMvMemo
            Address = 'countermeasure-memo'
          end
          object MvCheckBox40: TMvCheckBox
            Address = 'add-to-pm-countermeasure'
          end
          object MvCheckBox41: TMvCheckBox
            Address = 'add-to-letter-countermeasure'
          end
          object MvCheckBox37: TMvCheckBox
            Address = 'add-to-modified-countermeasure'
          end
          object MvMemo13: TMvMemo
            Address = 'note-memo'
          end
          object MvCheckBox39: TMvCheckBox
            Address = 'add-to-pm-note'
          end
          object MvCheckBox42: TMvCheckBox
            Address = 'add-to-letter-note'
          end
          object MvCheckBox38: TMvCheckBox
            Address = 'add-to-modified-note'
          end
        end
        object Evaluation_TabSheet: TTabSheet
          object UseEvaluationCheckListMvCheckBox: TMvCheckBox
            Address = 'use-evaluation-checklist'
          end
          object EvaluationMvMemo: TMvMemo
            Address = 'evaluation-memo'
          end
          object UseObservationCheckListMvCheckBox: TMvCheckBox
            Address = 'use-observation-checklist'
          end
          object ObservationMvMemo: TMvMemo
            Address = 'observation'
          end
          object Control_MvEndless: TMvEndless
            FixedCols = 0
            Address = 'controls-model-endless'
            EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
            ColumData = (
              'ver 3'
              ''
              300
              0
              False
              'MvCompanyDescriptionFrame.Description_MvMemo'
              True
              'ver 3'
              ''
              200
              0
              False
              'MvCompanyDescriptionFrame.PlannedMvMemo'
              True
              'ver 3'
              ''
              100
              0
              False
              'MvCompanyDescriptionFrame.PostsMvEdit'
              True
              'ver 3'
              ''
              100
              0
              False
              'MvCompanyDescriptionFrame.AccountClaimStrMvEdit'
              True)
          end
          object Description_MvMemo: TMvMemo
            Address = 'controls-model-endless/description-edit'
          end
          object PlannedMvMemo: TMvMemo
            Address = 'controls-model-endless/planned-edit'
          end
          object PostsMvEdit: TStrMvEdit
            Address = 'controls-model-endless/posts-edit'
          end
          object AccountClaimStrMvEdit: TStrMvEdit
            Address = 'controls-model-endless/accountclaims-edit'
          end
          object SummaryMemo: TMvMemo
            Address = 'summary-memo'
          end
          object MvCheckBox7: TMvCheckBox
            Address = 'add-to-pm-conclusion'
          end
          object MvCheckBox13: TMvCheckBox
            Address = 'add-to-letter-conclusion'
          end
          object MvCheckBox47: TMvCheckBox
            Address = 'add-to-modified-conclusion'
          end
        end
        object Company_TabSheet: TTabSheet
          object MvMemo1: TMvMemo
            Address = 'businessgoal-memo'
          end
          object MvCheckBox1: TMvCheckBox
            Address = 'add-to-pm-business'
          end
          object MvCheckBox10: TMvCheckBox
            Address = 'add-to-letter-business'
          end
          object MvCheckBox45: TMvCheckBox
            Address = 'add-to-modified-business'
          end
          object MvMemo2: TMvMemo
            Address = 'managementgoal-memo'
          end
          object MvCheckBox2: TMvCheckBox
            Address = 'add-to-pm-management'
          end
          object MvCheckBox11: TMvCheckBox
            Address = 'add-to-letter-management'
          end
          object MvCheckBox46: TMvCheckBox
            Address = 'add-to-modified-management'
          end
        end
        object OwnerManagement_TabSheet: TTabSheet
          object MvMemo6: TMvMemo
            Address = 'specialinterest-memo'
          end
          object MvCheckBox5: TMvCheckBox
            Address = 'add-to-pm-special-interest'
          end
          object MvCheckBox15: TMvCheckBox
            Address = 'add-to-letter-special-interest'
          end
          object MvCheckBox43: TMvCheckBox
            Address = 'add-to-modified-special-interest'
          end
          object MvMemo7: TMvMemo
            Address = 'generalcondition-memo'
          end
          object MvCheckBox3: TMvCheckBox
            Address = 'add-to-pm-general-condition'
          end
          object MvCheckBox16: TMvCheckBox
            Address = 'add-to-letter-general-condition'
          end
          object MvCheckBox44: TMvCheckBox
            Address = 'add-to-modified-general-condition'
          end
        end
      end
    end
    object DescriptionMemo_Panel: TPanel
      object DescriptionTextMvMemo: TMvMemo
        Address = 'descriptiontext-memo'
      end
      object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
        Address = 'add-to-pm-description'
      end
      object AddToLetterMvCheckBox: TMvCheckBox
        Address = 'add-to-letter-description'
      end
      object AddToModifiedMvCheckBox: TMvCheckBox
        Address = 'add-to-modified-description'
      end
    end
  end
end
