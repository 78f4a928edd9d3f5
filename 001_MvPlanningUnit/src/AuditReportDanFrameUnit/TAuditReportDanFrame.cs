/*
 * Hosts the form for an audit report document, with InitGui as its setup step. InitGui binds View
 * to the storage unit's model manager at the form model's address, fills the statement type combo
 * box, and builds the top and modified-report sub-frames. Controls read and write models by
 * address through View.GetModel: "author-singular" backs the I/We radio buttons and "signer-list"
 * backs the signer grid. Rows of BottomGridPanel are hidden or restored by changing their heights,
 * using heights that InitGui saves in FSaveRowHeights, so InitGui has to run before
 * UpdateVisibleData or SetRowVisible. The static helpers turn a statement type string into a
 * TRbStatementType and that type into a template GUID string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Units;
using AuditMvViewUnit;
using ColorStyleUnit;
using ModifyedAuditReporFrameUnit;
using TopPanelFrameUnit;
using DocumentGeneratorModelUnit;
using AuditStorageUnit;
using AuditReportDanDocumentUnit;
using BaseAppStorageUnit;
using GetStaffForSigningFormUnit;
using AuditFormMdUnit;
using AuditWpRoutinesUnit;
using ds = Borland.Delphi.Units.System;
using AuditReportDanFrameUnit.Units;

namespace AuditReportDanFrameUnit {
[TUnitName("AuditReportDanFrameUnit")]
public partial class TAuditReportDanFrame : TFrame, AuditMvViewUnit.IAuditViewGui
{
  #region Delphi variables
  public TPanel MainTopPanel;
  public TScrollBox BottomScrollBox;
  public TGridPanel BottomGridPanel;
  public TPanel Panel1;
  public MvViewUnit.TView View;
  public TLabel CompanyTypeLabel;
  public TPanel Panel5;
  public MvModelViewControlsUnit.TMvCheckBox FirmIsElectedAuditorMvCheckBox;
  public TPanel Panel6;
  public TPanel Panel10;
  public TLabel Label5;
  public TLabel Label6;
  public TLabel Label7;
  public MvModelViewControlsUnit.TStrMvEdit SignPlaceStrMvEdit;
  public MvModelViewControlsUnit.TStrMvEdit SignDateStrMvEdit;
  public MvEndlessControlUnit.TMvEndless SignerListMvEndless;
  public TLabel Label8;
  public TSpeedButton GetSigersSpeedButton;
  public MvModelViewControlsUnit.TStrMvEdit FistNameStrMvEdit;
  public MvModelViewControlsUnit.TStrMvEdit LastNameStrMvEdit;
  public MvModelViewControlsUnit.TStrMvComboBox AuditorsTitleStrMvComboBox;
  public MvModelViewControlsUnit.TStrMvComboBox StatementTypeStrMvComboBox;
  public MvModelViewControlsUnit.TMvCheckBox ParentCompanyMvCheckBox;
  public MvModelViewControlsUnit.TStrMvEdit MNENo_StrMvEdit;
  public TPanel Modifyed_Panel;
  public TRadioButton WeRadioButton;
  public TRadioButton IRadioButton;
  public TPanel Panel3;
  public MvModelViewControlsUnit.TMvCheckBox CeoMvCheckBox;
  public TPanel Panel8;
  public MvModelViewControlsUnit.TMvCheckBox CashFlowStatementInAnnualReportMvCheckBox;
  public TPanel Panel4;
  public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
  public TPanel Panel7;
  public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
  public TPanel Panel9;
  public MvModelViewControlsUnit.TMvCheckBox MvCheckBox3;
  #endregion Delphi variables
  #region Internal variables

  /// <summary>
  /// Set by InitGui and used by the signer dialog, the template lookups and GetHelpId, so none of
  /// these work before InitGui.
  /// </summary>
  internal TBaseAppStorageUnit FAppStorageUnit;
  /// <summary>
  /// The same object InitGui receives as AuditFormMd, cast to the audit report model; its address
  /// becomes View.BaseAddress.
  /// </summary>
  internal TMvAuditReportDanModel FFormData;
  internal TTopPanel_Frame FTopPanel_Frame;
  internal TModifyedAuditReportPanel_Frame FModifyedAuditReportPanel_Frame;
  /// <summary>
  /// Row heights of BottomGridPanel copied in InitGui, indexed by row, so SetRowVisible can restore
  /// a row it collapsed to zero; it holds 11 entries, one per row the loop in InitGui may copy.
  /// </summary>
  internal int[] FSaveRowHeights = new int[11];
  /// <summary>
  /// Ratio M/D from the latest ChangeScale call.
  /// </summary>
  internal double FScaleRatio;
  #endregion Internal variables

        public TAuditReportDanFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

  #region Delphi Event procedures

        public void IRadioButtonClick(object Sender)
        {
          ((MvModelUnit.TBoolMd) View.GetModel("author-singular")).Value = IRadioButton.Checked;
        }
        
        public void StatementTypeStrMvComboBoxChange(object Sender)
        {
          // Copies the typed or picked text into the control's model value before the rows are
          // updated.
          StatementTypeStrMvComboBox.Value = StatementTypeStrMvComboBox.Text;
          UpdateVisibleData();
        }
        
        /// <summary>
        /// Shows the signing staff dialog and appends one grid row per returned signer; if the
        /// dialog returns false the grid is left unchanged.
        /// </summary>
        public void GetSigersSpeedButtonClick(object Sender)
        {
        MvModelUnit.TGridMd GridMd;
        int Row;
        TSigner SignerItem;
        ISignerList ASigningStaffList;

          if (TSigningStaffForm.ShowDlg(TSigningStaffForm.lg.bsi, FAppStorageUnit,
            out ASigningStaffList)) 
          {
            GridMd = GetSignerGridMd();
            for (int i = 0, iu = ASigningStaffList.Count - 1; i <= iu; i++)
            {
              SignerItem = ASigningStaffList[i];
              GridMd.AddRow();
              // The row just added is the last one, so its index is RowCount minus one.
              Row = GridMd.RowCount() - 1;
              ((GridMd.GetModel(0) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value = SignerItem.FirstName;
              ((GridMd.GetModel(1) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value = SignerItem.LastName;
              ((GridMd.GetModel(3) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value = SignerItem.MneNo;
            }
            // Drops an empty first row once real rows exist. For example, a grid holding one empty
            // row gets two signers, RowCount becomes 3, row 0 is empty and is deleted, leaving the
            // two signers.
            if ((GridMd.RowCount() > 1) 
                && GridMd.EmptyRow(0))
              GridMd.DeleteRow(0);
          }
        }

  #endregion Delphi Event procedures
  #region Class procedures and functions

        internal MvModelUnit.TGridMd GetSignerGridMd()
        {
          return View.GetModel("signer-list") as MvModelUnit.TGridMd;
        }
        
        /// <summary>
        /// Whatever the selected statement type, this disables the panels of rows 2, 3 and 4 and
        /// collapses those rows to zero height.
        /// </summary>
        internal void UpdateVisibleData()
        {
          GetRowPanel(2).Enabled = false;
          GetRowPanel(3).Enabled = false;
          GetRowPanel(4).Enabled = false;
          SetRowVisible(2, false);
          SetRowVisible(3, false);
          SetRowVisible(4, false);
        }
        
        /// <summary>
        /// Scales the grid row heights together with the rest of the frame. For example, M=144 and
        /// D=96 give a ratio of 1.5, so a row of 40 becomes 60. Heights already saved in
        /// FSaveRowHeights are not rescaled here.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
          FScaleRatio = M/(double)D;
          base.ChangeScale(M, D);
          for (int i = 0, iu = BottomGridPanel.RowCollection.Count - 1; i <= iu; i++)
          {
            BottomGridPanel.RowCollection[i].Value = Math.Round(BottomGridPanel.RowCollection[i].Value * FScaleRatio);
          }
        }

        [TMethod(4)]
        public static AuditReportDanDocumentUnit.TRbStatementType GetStatementType(TAuditReportDanFrame.mv Self, AuditReportDanDocumentUnit.TMvAuditReportDanModel FromMd)
        {
          // Reads the model's statement type string and resolves it through the string overload.
          string StatementTypeStr = FromMd.StatementType;
          return GetStatementType(TAuditReportDanFrame.mv.btw, StatementTypeStr);
        }
        
        [TMethod(4)]
        public static AuditReportDanDocumentUnit.TRbStatementType GetStatementType(TAuditReportDanFrame.mv Self, string StatementTypeStr)
        {
          // Stays stNotSet when no enum value's string form matches, so unknown text resolves to
          // stNotSet.
          AuditReportDanDocumentUnit.TRbStatementType StatementType = AuditReportDanDocumentUnit.TRbStatementType.stNotSet;
          // Scans every enum value and stops at the first one whose StatementTypeToStr text,
          // passed with StatementTypeStr to ds.__n5c13c701d68c16d38d30a747, gives 0.
          foreach (AuditReportDanDocumentUnit.TRbStatementType result in Enum.GetValues(typeof(AuditReportDanDocumentUnit.TRbStatementType)))
          {
            if (ds.__n5c13c701d68c16d38d30a747(AuditReportDanDocumentUnit.TMvAuditReportDanModel.StatementTypeToStr(AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv, result), StatementTypeStr) 
                == 0)
            {
              StatementType = result;
              break;
            }
          }
          return StatementType;
        }
        
        /// <summary>
        /// Resolves the model's statement type string to an enum value, then to a template GUID
        /// through the enum overload.
        /// </summary>
        [TMethod(4)]
        public static string TemplateGuidFromStatementType(TAuditReportDanFrame.mv Self, TBaseAppStorageUnit AppStorageUnit, AuditReportDanDocumentUnit.TMvAuditReportDanModel FormMd)
        {
          return TemplateGuidFromStatementType(Self, GetStatementType(Self, FormMd.StatementType));
        }
        
        [TMethod(4)]
        public static string TemplateGuidFromStatementType(TAuditReportDanFrame.mv Self, AuditReportDanDocumentUnit.TRbStatementType StatementType)
        {
          // Each listed statement type gets its own GUID string; stNotSet and any other value fall
          // to the default GUID.
          string result;
          switch(StatementType)
          {
            case AuditReportDanDocumentUnit.TRbStatementType.stAnnualReview:
              result = "{CB797B25-4CAD-4D8B-966A-C77C6C4BF082}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stAccountingReview:
              result = "{884FC5D0-1480-4F5D-A1B7-A0B2A4A60028}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stBudgetReview:
              result = "{4697C90A-9BD0-444D-9895-EE8892BCA329}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stAccountingAssist:
              result = "{D8B53BFD-0626-4B96-B867-8FC4ADF19565}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stTaxAssist:
              result = "{1C12B9F7-A3E5-4D5B-A063-4B5AF967003C}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stTaxReview:
              result = "{647F0C37-9222-4C3C-B540-B0EF0987E7FC}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stExtendedReview:
              result = "{F91CA4E7-BF4E-4728-A2BC-44DC00144578}";
              break;
            case AuditReportDanDocumentUnit.TRbStatementType.stVatTaxAssist:
              result = "{81A9BDB8-9DC2-46D3-A15F-25DA4C95DE18}";
              break;
            default:
              result = "{F943DD0F-56A7-4DCF-B852-A82C156D7C09}";
              break;
          }
          return result;
        }
        
        /// <summary>
        /// Order matters here: storage and form data are set first, because the template lookups
        /// depend on them. The View must get its ModelManager and BaseAddress before any GetModel
        /// call. UpdateVisibleData runs last, after the row heights have been saved.
        /// </summary>
        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
          FAppStorageUnit = AppStorageUnit;
          FFormData = (AuditReportDanDocumentUnit.TMvAuditReportDanModel)AuditFormMd;
          // Saves the designed row heights before anything collapses a row.
          for (int i = 0, iu = BottomGridPanel.RowCollection.Count - 1; i <= iu; i++)
          {
            FSaveRowHeights[i] = (int)Math.Round(BottomGridPanel.RowCollection[i].Value);
          }
          StatementTypeStrMvComboBox.Clear();
          // Lists only the statement types whose template GUID resolves to a template in storage,
          // so types without a stored template cannot be chosen.
          foreach (AuditReportDanDocumentUnit.TRbStatementType I in Enum.GetValues(typeof(AuditReportDanDocumentUnit.TRbStatementType)))
          {
            string TemplateGuid = TemplateGuidFromStatementType(TAuditReportDanFrame.mv.btw, I);
            DocumentGeneratorModelUnit.TDocumentGeneratorModel Template = 
              AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(FAppStorageUnit, TemplateGuid);
            if (Template != null)
              StatementTypeStrMvComboBox.Items.Add(AuditReportDanDocumentUnit.TMvAuditReportDanModel.StatementTypeToStr(AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv, I));
          }
          View.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
          // Addresses passed to GetModel below are resolved relative to this form model's address;
          // GetModel("") is the form model itself.
          View.BaseAddress = FFormData.GetAddress().GetAsString();
          BottomScrollBox.ParentBackground = false;
          BottomScrollBox.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
          BottomGridPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
          // Casts each grid control to TPanel, so every control placed directly in BottomGridPanel
          // is expected to be a panel.
          for (int i = 0, iu = BottomGridPanel.ControlCollection.Count - 1; i <= iu; i++)
          {
            (BottomGridPanel.ControlCollection[i].Control as TPanel).Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
          }
          MainTopPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.hg.bom);
          TColorStyle.InitEndless(TColorStyle.hg.bom, SignerListMvEndless);
          FTopPanel_Frame = new TTopPanel_Frame(this);
          FTopPanel_Frame.Parent = MainTopPanel;
          FTopPanel_Frame.Visible = true;
          // The top frame's Init returns the height the top panel is given.
          MainTopPanel.Height = FTopPanel_Frame.Init(FAppStorageUnit, View.GetModel(""), true);
          FTopPanel_Frame.Align = TAlign.alClient;
          FModifyedAuditReportPanel_Frame = new TModifyedAuditReportPanel_Frame(this);
          FModifyedAuditReportPanel_Frame.Parent = Modifyed_Panel;
          Modifyed_Panel.Visible = true;
          FModifyedAuditReportPanel_Frame.Align = TAlign.alClient;
          FModifyedAuditReportPanel_Frame.Init(FAppStorageUnit, View.GetModel(""), null, View);
          // Restores the I/We choice from the stored model value, the reverse of
          // IRadioButtonClick.
          if ((View.GetModel("author-singular") as MvModelUnit.TBoolMd).Value)
            IRadioButton.Checked = true;
          else WeRadioButton.Checked = true;
          UpdateVisibleData();
        }
        
        public void DoneGui()
        {
        }
        
        /// <summary>
        /// Uses the country-specific help id for this form class when one is found, otherwise the
        /// fixed fallback string.
        /// </summary>
        public string GetHelpId()
        {
        string Result;

          if ((FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out Result))
            return Result;
          else 
            return "Revisionsberättelse";
        }

        /// <summary>
        /// Returns the control in the first grid cell whose Row matches, or null when no control
        /// sits in that row.
        /// </summary>
        private TPanel GetRowPanel(int Row)
        {
          TPanel RowPanel = null;
          for (int i = 0, iu = BottomGridPanel.ControlCollection.Count - 1; i <= iu; i++)
          {
            if (BottomGridPanel.ControlCollection[i].Row == Row)
            {
              RowPanel = (TPanel)BottomGridPanel.ControlCollection[i].Control;
              break;
            }
          }
          return RowPanel;
        }

        /// <summary>
        /// Hides a row by setting its height to 0 and restores it to the height saved in InitGui;
        /// both branches expect GetRowPanel to find a panel in that row.
        /// </summary>
        private void SetRowVisible(int Row, bool IsOn)
        {
          if (IsOn)
          {
            BottomGridPanel.RowCollection[Row].Value = FSaveRowHeights[Row];
            GetRowPanel(Row).Enabled = true;
          }
          else
          {
            BottomGridPanel.RowCollection[Row].Value = 0;
            GetRowPanel(Row).Enabled = false;
          }
        }

  #endregion Class procedures and functions
}

}
