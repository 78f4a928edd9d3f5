// TemplateGuideFormUnit (001): the guide form's body, which the first commit lacks (its class holds only its metaclass). One page
// with the choices that TTemplateGuideRec carries and ExecTemplateGuide applies: the chart of accounts (locked to the newest when
// asked) and its section layout (kept, or one of the chart's layouts from the template combo), the audit-step option (a bureau's
// own template from the list), the selection queries where visible, the word-processing template (the template frame) and, on a
// new year, the year-conversion tasks. Finish is enabled once the unit's finish checks (AuditStrings) pass; the change flags tc...
// and the re-entrancy guard StopRec are the unit's. Written after the Danish guide, which fills the same record; its routines are
// used where they serve this one (the word-processing archives, the audit-step template load).
using AuditStorageUnit;
using Borland.Vcl;
using CyveviaSystemTypes;
using SortedObjectListUnit;
using TemplateComboBoxUnit;
using TemplateFileListFrameUnit;
using TemplateGuideTypeUnit;
using TemplateMetadataUnit;
using TemplatesUnit;
using BaseAppStorageUnit;
using Guide = TemplateGuideFormUnit.Units.TemplateGuideFormUnit;

namespace TemplateGuideFormUnit
{
  partial class TTemplateGuideForm
  {
    /// <summary>The charts of accounts in GrpAccount's order: BAS 96 and the newest, BAS 20XX (the ids ExecTemplateGuide and the
    /// SIE import compare; the filter values are the template law's, as the Danish guide's Swedish filter).</summary>
    static readonly string[] ChartIds = { "{8B553F4E-3A1E-4A35-A598-23FE092199C4}", "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}" };
    static readonly string[] ChartFilters = { "ChartOfAccounts=BAS96,CompanyType=*", "ChartOfAccounts=BAS20XX,CompanyType=*" };
    /// <summary>The audit-step options in GrpAtg's order (the ones ExecTemplateGuide applies, and keep).</summary>
    static readonly TAuditStepOptions[] AtgOptions = { TAuditStepOptions.asoKeepAuditSteps, TAuditStepOptions.asoOpenStdAuditStepTemplate,
      TAuditStepOptions.asoOpenOwnCompanyTemplate, TAuditStepOptions.asoMarkAllSteps, TAuditStepOptions.asoUnmarkAllSteps };

    public TRadioGroup GrpAccount;
    public TCheckBox ChkBehallAvsn;
    public TTemplateComboBox AvsnTemplateComboBox;
    public TCheckBox KeepIntervalsCheckBox;
    public TRadioGroup GrpAtg;
    public TListBox LstAtgTemplate;
    public TCheckBox UseSelectionQueriesCheckBox;
    public TPanel TemplateFileListFramePanel;
    public TCheckListBox YearConv_CheckListBox;
    public TPanel PnlStatus;
    public TLabel LblStatus;
    public TButton BtnFinish;
    public TButton BtnCancel;

    internal TTemplateFileList_Frame TemplateFileListPanelFrame;
    internal TSortedObjectList _WpColl;
    internal TObjectList _AuditStepTemplateList;

    TAuditStorageUnit StorageUnit => FTemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

    public void FormShow(object Sender)
    {
      Guide.StopRec = true; // setting the controls fires their clicks: the values are worked out once, below
      try { SetDefaultValues(); }
      finally { Guide.StopRec = false; }
      UpdateValues(Guide.tcAll);
    }

    public void FormClose(object Sender, ref TCloseAction Action)
    {
      _AuditStepTemplateList?.Free();
      _WpColl?.Free();
    }

    public void GrpAccountClick(object Sender) => UpdateValues(Guide.tcAccountPlan);
    public void ChkBehallAvsnClick(object Sender) => UpdateValues(Guide.tcKeepAvsn);
    public void AvsnTemplateComboBoxClick(object Sender) => UpdateValues(Guide.tcLstAvsn);
    public void GrpAtgClick(object Sender) => UpdateValues(Guide.tcAtg);
    public void LstAtgTemplateClick(object Sender) => UpdateValues(Guide.tcAtgMall);

    /// <summary>Copies each year task's tick to its object, which ShowDlg reads (the Danish guide's routine).</summary>
    public void YearConv_CheckListBoxClickCheck(object Sender) => TemplateGuideFormDanUnit.TTemplateGuideDanForm.TakeYearConvChecks(YearConv_CheckListBox);

    /// <summary>Finish: the choices shown go into the record, which ShowDlg hands back.</summary>
    public void BtnFinishClick(object Sender)
    {
      FTemplateGuideRec.NewChartOfAccounts = ChartIds[GrpAccount.ItemIndex];
      FTemplateGuideRec.NewChartOfAccountsFilter = ChartFilters[GrpAccount.ItemIndex];
      TTemplateMetadata Layout = ChkBehallAvsn.Checked ? null : AvsnTemplateComboBox.TemplateSelectedMetadata;
      FTemplateGuideRec.NewAccountsManagerFilePath = Layout != null ? Layout.Filename : "";
      FTemplateGuideRec.NewAccountsManagerTemplateName = Layout != null ? Layout.Name : "";
      FTemplateGuideRec.NewAccountsManagerDescription = Layout != null ? Layout.Description : "";
      FTemplateGuideRec.KeepIntervals = KeepIntervalsCheckBox.Checked;
      FTemplateGuideRec.AuditStepOptions = AtgOptions[GrpAtg.ItemIndex];
      FTemplateGuideRec.NewAuditStepTemplateFilePath = FTemplateGuideRec.AuditStepOptions == TAuditStepOptions.asoOpenOwnCompanyTemplate
        ? ((TTemplateFile)_AuditStepTemplateList.get_Items(LstAtgTemplate.ItemIndex)).FileName : "";
      if (FTemplateGuideRec.UseSelectionQueriesVisible) FTemplateGuideRec.UseSelectionQueries = UseSelectionQueriesCheckBox.Checked;
      TemplateFileListPanelFrame.UpdateTemplate(ref FTemplateGuideRec);
    }

    /// <summary>The controls from the record and the file: the chart (the newest only, when locked), the audit-step option and
    /// the bureau's templates, the selection queries, the word-processing template frame and, on a new year, its tasks.</summary>
    internal void SetDefaultValues()
    {
      string Chart = StorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts);
      GrpAccount.Enabled = !FTemplateGuideRec.LockToNewestChartOfAccount;
      GrpAccount.ItemIndex = FTemplateGuideRec.LockToNewestChartOfAccount ? 1 : System.Array.IndexOf(ChartIds, Chart);
      ChkBehallAvsn.Checked = true;
      GrpAtg.ItemIndex = System.Array.IndexOf(AtgOptions, FTemplateGuideRec.AuditStepOptions);
      _AuditStepTemplateList = TTemplateHandler.GetTemplateList(TTemplate.tpAuditStepTemplate, // of the laws the country may copy, as the Danish guide's
        ReSimpleTypesUnit.Units.ReSimpleTypesUnit.TemplateTypesToString(StorageUnit.CountrySpecific.PossibleAuditStepTemplateTypes()));
      for (int i = 0; i < _AuditStepTemplateList.Count; i++)
        LstAtgTemplate.Items.Add(((TTemplateFile)_AuditStepTemplateList.get_Items(i)).TemplateMetaDataRec.Name);
      UseSelectionQueriesCheckBox.Visible = FTemplateGuideRec.UseSelectionQueriesVisible;
      UseSelectionQueriesCheckBox.Checked = FTemplateGuideRec.UseSelectionQueries;
      YearConv_CheckListBox.Visible = FTemplateGuideRec.CalledFromNewYear;
      if (FTemplateGuideRec.CalledFromNewYear) TemplateGuideFormDanUnit.TTemplateGuideDanForm.FillYearConv(YearConv_CheckListBox);
      InitTemplateList();
    }

    /// <summary>The word-processing template frame on the country's archives (the Danish guide's list); an existing template is
    /// kept by default when the file has documents.</summary>
    internal void InitTemplateList()
    {
      TemplateFileListPanelFrame = new TTemplateFileList_Frame(this);
      TemplateFileListPanelFrame.Parent = TemplateFileListFramePanel;
      TemplateFileListPanelFrame.Align = TAlign.alClient;
      TemplateGuideFormDanUnit.TTemplateGuideDanForm.ReadWpTemplates(FTemplateGuideRec, ref _WpColl);
      FTemplateGuideRec.LeaveWpTemplate = StorageUnit.DgdModelManager.ModelsCount > 0;
      TemplateFileListPanelFrame.Init(StorageUnit, TMEPGlobal.GetInstance().ProgramPath, _WpColl, ref FTemplateGuideRec);
    }

    /// <summary>The chart's section layouts (*.arm of type AccountRowManager whose law takes the chart's filter) in the program's
    /// and the templates' folders (the combo's mask and type: its .dfm); the combo shows their descriptions.</summary>
    internal void ReadAvsnTemplates()
    {
      AvsnTemplateComboBox.TemplateLawOf = GrpAccount.ItemIndex >= 0 ? ChartFilters[GrpAccount.ItemIndex] : "";
      AvsnTemplateComboBox.TemplateFilePath = TMEPGlobal.GetInstance().ProgramPath + ";" + RePaths.Units.RePaths.GetTemplatesPath(true);
    }

    /// <summary>Why Finish cannot be pressed yet (AuditStrings' texts), or "".</summary>
    internal string FinishCheck()
    {
      if (GrpAccount.ItemIndex < 0) return AuditStrings.Units.AuditStrings.cYouHaveToChooseAShartOfAccount;
      if (!ChkBehallAvsn.Checked && AvsnTemplateComboBox.ItemIndex < 0) return AuditStrings.Units.AuditStrings.cKeepOrSelectNewAccountRowMnager;
      if (GrpAtg.ItemIndex >= 0 && AtgOptions[GrpAtg.ItemIndex] == TAuditStepOptions.asoOpenOwnCompanyTemplate && LstAtgTemplate.ItemIndex < 0)
        return AuditStrings.Units.AuditStrings.cYouHaveChosenToOpenAOfficeTemplateButNoneIsSelected;
      return "";
    }

    /// <summary>Applies a set of the unit's change flags, as the Danish guide's UpdateValues: a chart change decides whether the
    /// sections may be kept (a layout is loaded on the same chart, or on none named) and lists the chart's layouts; keeping the
    /// sections clears the picked layout and picking one unticks keep; the bureau's template list is for its option only.
    /// Nested calls (the controls' clicks set here) are dropped by StopRec. Then the status and Finish follow the checks.</summary>
    internal void UpdateValues(ushort Changes)
    {
      if (Guide.StopRec) return;
      Guide.StopRec = true;
      try
      {
        if ((Changes & Guide.tcAccountPlan) != 0)
        {
          string Chart = StorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts);
          ChkBehallAvsn.Enabled = StorageUnit.AccountRowModelManager.IsTemplateLoaded() && GrpAccount.ItemIndex >= 0
            && (string.IsNullOrEmpty(Chart) || Borland.Vcl.Units.SysUtils.AnsiSameText(Chart, ChartIds[GrpAccount.ItemIndex]));
          ChkBehallAvsn.Checked = ChkBehallAvsn.Enabled;
          ReadAvsnTemplates();
          Changes |= Guide.tcKeepAvsn;
        }
        if ((Changes & Guide.tcKeepAvsn) != 0 && ChkBehallAvsn.Checked)
          AvsnTemplateComboBox.ItemIndex = -1;
        if ((Changes & Guide.tcLstAvsn) != 0 && AvsnTemplateComboBox.ItemIndex >= 0)
          ChkBehallAvsn.Checked = false;
        if ((Changes & Guide.tcAtg) != 0)
        {
          LstAtgTemplate.Enabled = GrpAtg.ItemIndex >= 0 && AtgOptions[GrpAtg.ItemIndex] == TAuditStepOptions.asoOpenOwnCompanyTemplate;
          if (!LstAtgTemplate.Enabled) LstAtgTemplate.ItemIndex = -1;
        }
        string Msg = FinishCheck();
        LblStatus.Caption = Msg;
        PnlStatus.Visible = Msg != "";
        BtnFinish.Enabled = Msg == "";
      }
      finally { Guide.StopRec = false; }
    }
  }
}
