object AuditReportSveFrame: TAuditReportSveFrame
  object BottomGridPanel: TGridPanel
    ColumnCollection = <
      item
      end
      item
      end>
    ControlCollection = <
      item
        Column = 0
        Control = Panel1
        Row = 0
      end
      item
        Column = 0
        Control = Panel2
        Row = 1
      end
      item
        Column = 0
        Control = Panel10
        Row = 2
      end
      item
        Column = 1
        Control = TheBoardPanel
        Row = 2
      end
      item
        Column = 0
        Control = ProfitOrLossPanel
        Row = 3
      end
      item
        Column = 0
        Control = Panel8
        Row = 4
      end
      item
        Column = 0
        Control = Panel3
        Row = 5
      end
      item
        Column = 0
        Control = Panel17
        Row = 6
      end
      item
        Column = 1
        Control = ArticlesOfAssociationContainProvisionsOnDividendsPanel
        Row = 6
      end
      item
        Column = 0
        Control = Panel5
        Row = 7
      end
      item
        Column = 0
        Control = Panel18
        Row = 8
      end
      item
        Column = 0
        Control = Panel4
        Row = 9
      end
      item
        Column = 0
        Control = Panel12
        Row = 10
      end
      item
        Column = 0
        Control = Panel6
        Row = 11
      end
      item
        Column = 0
        Control = Panel7
        Row = 12
      end
      item
        Column = 0
        Control = Panel11
        Row = 13
      end
      item
        Column = 0
        Control = FIY_Before_20171231_Choise_Panel
        Row = 14
      end
      item
        Column = 0
        Control = Qualified_Opininion_Panel
        Row = 15
      end
      item
        Column = 0
        Control = FIY_AfterOrEqual_20171231_Choise_Panel
        Row = 16
      end
      item
        Column = 0
        Control = Panel14
        Row = 17
      end
      item
        Column = 0
        Control = Panel9
        Row = 18
      end
      item
        Column = 0
        Control = EmptyPanel
        Row = 19
      end>
  end
  object CompanyTypeStrMvComboBox: TStrMvComboBox
    Address = 'company-type'
  end
  object ProposesDividendMvCheckBox: TMvCheckBox
    Address = 'proposes-dividend'
  end
  object CeoMvCheckBox: TMvCheckBox
    Address = 'CEO'
  end
  object OneMemberMvCheckBox: TMvCheckBox
    Address = 'one-member'
  end
  object FirmIsElectedAuditorMvCheckBox: TMvCheckBox
    Address = 'firm-is-elected-auditor'
  end
  object ParentCompanyMvCheckBox: TMvCheckBox
    Address = 'parent-company'
  end
  object ListAbl21_10MvCheckBox: TMvCheckBox
    Address = 'list-ABL-21-10'
  end
  object CashFlowStatementInAnnualReportMvCheckBox: TMvCheckBox
    Address = 'cash-flow-statement-in-annual-report'
  end
  object AnnualReportIncludedInPrintedVersionMvCheckBox: TMvCheckBox
    Address = 'annual-report-in-printed-version'
  end
  object StrMvEdit1: TStrMvEdit
    Address = 'print-pages'
  end
  object AnnualReportWasCheckedByOtherAuditorLastYearMvCheckBox: TMvCheckBox
    Address = 'checked-by-other-auditor-last-year'
  end
  object StrMvEdit2: TStrMvEdit
    Address = 'date-of-auditors-report-last-year'
  end
  object AnnualReportWasNotRevisedLastYearMvCheckBox: TMvCheckBox
    Address = 'annual-report-was-not-revised-last'
  end
  object OtherCommitteeMvCheckBox: TMvCheckBox
    Address = 'other-committee'
  end
  object CommitteeStrMvEdit: TStrMvEdit
    Address = 'committee'
  end
  object RegulationsMvCheckBox: TMvCheckBox
    Address = 'regulations'
  end
  object RegulationTextMvMemo: TMvMemo
    Address = 'regulation-text'
  end
  object SignPlaceStrMvEdit: TStrMvEdit
    Address = 'sign-place'
  end
  object SignerListMvEndless: TMvEndless
    Address = 'signer-list'
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'AuditReportSveFrame.FistNameStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'AuditReportSveFrame.LastNameStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'AuditReportSveFrame.AuditorsTitleStrMvComboBox'
      True)
  end
  object FistNameStrMvEdit: TStrMvEdit
    Address = 'signer-list/first-name'
  end
  object LastNameStrMvEdit: TStrMvEdit
    Address = 'signer-list/last-name'
  end
  object AuditorsTitleStrMvComboBox: TStrMvComboBox
    Address = 'signer-list/auditor-title'
  end
  object ArticlesOfAssociationContainProvisionsOnDividendsMvCheckBox: TMvCheckBox
    Address = 'articles-of-association-contain-dividends'
  end
  object OtherInfoStrMvEdit: TStrMvEdit
    Address = 'other-info'
  end
  object UseOtherInfoMvCheckBox: TMvCheckBox
    Address = 'use-other-info'
  end
  object Web_Reference_MvCheckBox: TMvCheckBox
    Address = 'web-reference'
  end
  object Web_Reference_MvCheckBox_same: TMvCheckBox
    Address = 'web-reference'
  end
  object Nice_Date_MvLabel: TMvLabel
    Address = 'sign-date'
  end
  object DateFormatStrMvComboBox: TStrMvComboBox
    Address = 'sign-date-format'
    Items.Strings = (
      'den 1 januari 20xx'
      'åååå-mm-dd'
      'Eget format')
  end
  object SignDateInput_StrMvEdit: TStrMvEdit
    Address = 'sign-date-input-str'
  end
end
