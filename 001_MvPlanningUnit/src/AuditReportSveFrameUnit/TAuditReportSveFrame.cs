/*
 * Lets the user set the options for an audit report and keeps them in models that the View looks
 * up by string key, such as "author-singular", "law" and "signer-list". InitGui must run first. It
 * stores the storage unit and the form model, saves the design-time row heights of
 * BottomGridPanel, connects the View to its ModelManager and base address, and then loads every
 * radio button from its model. After that, the click and exit handlers write user choices back
 * into the models. UpdateVisibleData shows or hides grid rows to suit the company type, and
 * SetRowVisible restores each shown row from the heights saved in FSaveRowHeights. ChangeScale
 * multiplies the grid row heights by the DPI ratio.
 */
namespace AuditReportSveFrameUnit
{
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;
using MvViewUnit;
using AuditReportSveDocumentUnit;
using GetStaffForSigningFormUnit;
using AuditStorageUnit;
using MvModelUnit;
using TopPanelFrameUnit;
using ColorStyleUnit;
using CompDataUnit;
using MvModelViewControlsUnit;
using MvEndlessControlUnit;
using CYVEVIADateUnit;
using CYVEVIAMessagesUnit;
using QualifiedOpininionHandlerUnit;
using BaseAppStorageUnit;
using AuditFormMdUnit;


[Borland.Delphi.TUnitNameAttribute("AuditReportSveFrameUnit")]
public partial class TAuditReportSveFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
{
    public Borland.Vcl.TPanel MainTopPanel;
    public Borland.Vcl.TScrollBox BottomScrollBox;
    public MvViewUnit.TView View;
    public Borland.Vcl.TGridPanel BottomGridPanel;
    public Borland.Vcl.TPanel Panel1;
    public Borland.Vcl.TLabel CompanyTypeLabel;
    public Borland.Vcl.TLabel AdjustmentToContentLabel;
    public MvModelViewControlsUnit.TStrMvComboBox CompanyTypeStrMvComboBox;
    public Borland.Vcl.TPanel Panel2;
    public Borland.Vcl.TRadioButton WeRadioButton;
    public Borland.Vcl.TRadioButton IRadioButton;
    public Borland.Vcl.TPanel ProfitOrLossPanel;
    public Borland.Vcl.TRadioButton ProfitRadioButton;
    public Borland.Vcl.TRadioButton LossRadioButton;
    public Borland.Vcl.TPanel Panel17;
    public MvModelViewControlsUnit.TMvCheckBox ProposesDividendMvCheckBox;
    public Borland.Vcl.TPanel Panel3;
    public MvModelViewControlsUnit.TMvCheckBox CeoMvCheckBox;
    public Borland.Vcl.TPanel Panel4;
    public MvModelViewControlsUnit.TMvCheckBox OneMemberMvCheckBox;
    public Borland.Vcl.TPanel Panel5;
    public MvModelViewControlsUnit.TMvCheckBox FirmIsElectedAuditorMvCheckBox;
    public Borland.Vcl.TPanel Panel6;
    public MvModelViewControlsUnit.TMvCheckBox ParentCompanyMvCheckBox;
    public Borland.Vcl.TPanel Panel7;
    public MvModelViewControlsUnit.TMvCheckBox ListAbl21_10MvCheckBox;
    public Borland.Vcl.TPanel Panel8;
    public MvModelViewControlsUnit.TMvCheckBox CashFlowStatementInAnnualReportMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AnnualReportIncludedInPrintedVersionMvCheckBox;
    public MvModelViewControlsUnit.TStrMvEdit StrMvEdit1;
    public Borland.Vcl.TPanel Panel11;
    public Borland.Vcl.TLabel DateOfAuditorsReportLastYearLabel;
    public MvModelViewControlsUnit.TMvCheckBox AnnualReportWasCheckedByOtherAuditorLastYearMvCheckBox;
    public MvModelViewControlsUnit.TStrMvEdit StrMvEdit2;
    public Borland.Vcl.TPanel Panel14;
    public MvModelViewControlsUnit.TMvCheckBox AnnualReportWasNotRevisedLastYearMvCheckBox;
    public Borland.Vcl.TPanel Panel9;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel Label3;
    public MvModelViewControlsUnit.TMvCheckBox OtherCommitteeMvCheckBox;
    public MvModelViewControlsUnit.TStrMvEdit CommitteeStrMvEdit;
    public Borland.Vcl.TPanel Panel10;
    public MvModelViewControlsUnit.TMvCheckBox RegulationsMvCheckBox;
    public MvModelViewControlsUnit.TMvMemo RegulationTextMvMemo;
    public Borland.Vcl.TPanel Panel12;
    public Borland.Vcl.TLabel Label5;
    public Borland.Vcl.TLabel Label6;
    public Borland.Vcl.TLabel Label7;
    public Borland.Vcl.TLabel Label8;
    public Borland.Vcl.TSpeedButton GetSigersSpeedButton;
    public MvModelViewControlsUnit.TStrMvEdit SignPlaceStrMvEdit;
    public MvEndlessControlUnit.TMvEndless SignerListMvEndless;
    public MvModelViewControlsUnit.TStrMvEdit FistNameStrMvEdit;
    public MvModelViewControlsUnit.TStrMvEdit LastNameStrMvEdit;
    public MvModelViewControlsUnit.TStrMvComboBox AuditorsTitleStrMvComboBox;
    public Borland.Vcl.TPanel TheBoardPanel;
    public Borland.Vcl.TRadioButton TheBoardRadioButton;
    public Borland.Vcl.TRadioButton TheTrusteeRadioButton;
    public Borland.Vcl.TPanel ArticlesOfAssociationContainProvisionsOnDividendsPanel;
    public MvModelViewControlsUnit.TMvCheckBox ArticlesOfAssociationContainProvisionsOnDividendsMvCheckBox;
    public Borland.Vcl.TPanel EmptyPanel;
    public Borland.Vcl.TPanel Qualified_Opininion_Panel;
    public Borland.Vcl.TButton QualifiedOpininionButton;
    public Borland.Vcl.TCheckBox QualifiedOpininion_CheckBox;
    public Borland.Vcl.TLabel Label9;
    public Borland.Vcl.TLabel Qualified_Opininion_Label;
    public Borland.Vcl.TLabel Label10;
    public Borland.Vcl.TPanel Panel18;
    public Borland.Vcl.TRadioButton LawK2RadioButton;
    public Borland.Vcl.TRadioButton LawK3RadioButton;
    public MvModelViewControlsUnit.TStrMvEdit OtherInfoStrMvEdit;
    public MvModelViewControlsUnit.TMvCheckBox UseOtherInfoMvCheckBox;
    public Borland.Vcl.TPanel FIY_Before_20171231_Choise_Panel;
    public Borland.Vcl.TRadioButton Equal_to_2016_12_31_or_later_RadioButton;
    public Borland.Vcl.TRadioButton Prior_2016_12_31_RadioButton;
    public MvModelViewControlsUnit.TMvCheckBox Web_Reference_MvCheckBox;
    public Borland.Vcl.TPanel FIY_AfterOrEqual_20171231_Choise_Panel;
    public MvModelViewControlsUnit.TMvCheckBox Web_Reference_MvCheckBox_same;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TMemo FIY_Before_20171231_Memo;
    public Borland.Vcl.TMemo FIY_AfterOrEqual_20171231_Memo;
    public MvModelViewControlsUnit.TMvLabel Nice_Date_MvLabel;
    public MvModelViewControlsUnit.TStrMvComboBox DateFormatStrMvComboBox;
    public MvModelViewControlsUnit.TStrMvEdit SignDateInput_StrMvEdit;
    public Borland.Vcl.TLabel Label4;
    /// <summary>
    /// Shown as a warning by QualifiedOpininionButtonClick when the company type is not ctAB.
    /// </summary>
    internal const string QUWarningTxt1 = "Guiden kan just nu bara användas för aktiebolag";
    /// <summary>
    /// Assigned to Label10.Caption in InitGui.
    /// </summary>
    internal const string QUTxt1 = "Gör först dina inställningar. Därefter kan du vid behov använda guiden för att färdigställa revisionsberättelsen.";
    /// <summary>
    /// Holds M/D from the last ChangeScale call; for example, M=144 and D=96 give 1.5. InitGui
    /// resets it to 1.
    /// </summary>
    internal System.Double FScaleRatio;
    /// <summary>
    /// True when the financial year end read from storage, with argument 1, is on or after
    /// 2017-12-31. InitGui uses it to choose which of the two choice panels is visible.
    /// </summary>
    internal System.Boolean AfterOrEqual_20171231;
    /// <summary>
    /// The form model, cast from the TAuditFormMd passed to InitGui. The company type is read from
    /// it, and it is passed to the qualified opinion dialog.
    /// </summary>
    internal AuditReportSveDocumentUnit.TMvAuditReportSveModel FFormData;
    /// <summary>
    /// Set in InitGui. It is also cast to TAuditStorageUnit to reach the ModelManager and the
    /// country-specific help lookup.
    /// </summary>
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// Created in InitGui with this frame as owner, so the frame's lifetime covers it.
    /// </summary>
    internal TopPanelFrameUnit.TTopPanel_Frame FTopPanel_Frame;
    /// <summary>
    /// Holds the row heights of BottomGridPanel as captured in InitGui, indexed by grid row number;
    /// it has room for 101 rows. SetRowVisible copies a row's height back from here when it shows
    /// the row again.
    /// </summary>
    internal System.Int32[] FSaveRowHeights = new System.Int32[101];
    
    public TAuditReportSveFrame(System.ComponentModel.Component AOwner)
     : 
    base(AOwner)
    {
    }
    
    public void IRadioButtonClick(System.Object Sender)
    {
        ((MvModelUnit.TBoolMd) View.GetModel("author-singular")).Value = IRadioButton.Checked;
    }
    
    /// <summary>
    /// Stores the Profit choice in "made-profit". When InitGui reads back false, it selects
    /// LossRadioButton.
    /// </summary>
    public void ProfitRadioButtonClick(System.Object Sender)
    {
        ((MvModelUnit.TBoolMd) View.GetModel("made-profit")).Value = ProfitRadioButton.Checked;
    }
    
    public void CompanyTypeStrMvComboBoxChange(System.Object Sender)
    {
        // Value is copied from Text before UpdateVisibleData recomputes which rows are visible for
        // the company type.
        CompanyTypeStrMvComboBox.Value = CompanyTypeStrMvComboBox.Text;
        UpdateVisibleData();
    }
    
    /// <summary>
    /// If the dialog returns true, each signer is appended as a new row of the signer grid, with
    /// the first name in column 0 and the last name in column 1. Existing rows are kept.
    /// </summary>
    public void GetSigersSpeedButtonClick(System.Object Sender)
    {
        GetStaffForSigningFormUnit.TSigner NewSigner;
        GetStaffForSigningFormUnit.ISignerList SignerList;
        MvModelUnit.TGridMd SignerGridMd;
        System.Int32 rix;
        System.Int32 ix;
        if (GetStaffForSigningFormUnit.TSigningStaffForm.ShowDlg(GetStaffForSigningFormUnit.TSigningStaffForm.lg.bsi, FAppStorageUnit, out SignerList)){
            SignerGridMd = (GetSignerGridMd());
            {
                // An empty signer list gives stop = -1, so the loop body never runs.
                System.Int32 stop = (SignerList.Count - 1);
                for (ix = 0;
                ix <= stop; ix++)
                {
                    NewSigner = SignerList[ix];
                    SignerGridMd.AddRow();
                    // AddRow appends at the end, so the new row's index is RowCount - 1.
                    rix = (SignerGridMd.RowCount() - 1);
                    ((MvModelUnit.TStrMd) ((MvModelUnit.TColMd) (SignerGridMd.GetModel(0)))[rix]).Value = NewSigner.FirstName;
                    ((MvModelUnit.TStrMd) ((MvModelUnit.TColMd) (SignerGridMd.GetModel(1)))[rix]).Value = NewSigner.LastName;
                }
            }
            // Removes a blank row left at the top. For example, one empty row plus two picked
            // signers gives three rows; row 0 is empty, so it is deleted and two rows remain. A
            // grid with a single row is never emptied this way.
            if (((SignerGridMd.RowCount() > 1) && SignerGridMd.EmptyRow(0))){
                SignerGridMd.DeleteRow(0);
            }
        }
    }
    
    /// <summary>
    /// Checking this box clears the "not revised last year" box, so the two cannot both be checked.
    /// Unchecking it leaves the other box as it is.
    /// </summary>
    public void AnnualReportWasCheckedByOtherAuditorLastYearMvCheckBoxClick(System.Object Sender)
    {
        if ((AnnualReportWasCheckedByOtherAuditorLastYearMvCheckBox.Checked)){
            AnnualReportWasNotRevisedLastYearMvCheckBox.Checked = false;
        }
    }
    
    /// <summary>
    /// This is the mirror of the handler above: checking this box clears the "checked by other
    /// auditor last year" box.
    /// </summary>
    public void AnnualReportWasNotRevisedLastYearMvCheckBoxClick(System.Object Sender)
    {
        if ((AnnualReportWasNotRevisedLastYearMvCheckBox.Checked)){
            AnnualReportWasCheckedByOtherAuditorLastYearMvCheckBox.Checked = false;
        }
    }
    
    /// <summary>
    /// Stores the Board choice in "the-board". When InitGui reads back false, it selects
    /// TheTrusteeRadioButton.
    /// </summary>
    public void TheBoardRadioButtonClick(System.Object Sender)
    {
        ((MvModelUnit.TBoolMd) View.GetModel("the-board")).Value = TheBoardRadioButton.Checked;
    }
    
    /// <summary>
    /// The dialog opens only for company type ctAB; any other type shows warning 3441 instead. The
    /// finally block frees the handler even if LaunchDialog throws.
    /// </summary>
    public void QualifiedOpininionButtonClick(System.Object Sender)
    {
        QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler qualified_opinion = default(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler);
        AuditReportSveDocumentUnit.TRbCompanyType rb_Company_Type;
        rb_Company_Type = GetCompanyType(this, FFormData);
        if ((rb_Company_Type.Equals(AuditReportSveDocumentUnit.TRbCompanyType.ctAB))){
            qualified_opinion = new QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler();
            try
            {
                qualified_opinion.LaunchDialog(FFormData);
                if (!((QualifiedOpininion_CheckBox) == (null))){
                    // Both Enabled and Checked follow whether the handler reports a non-empty
                    // created date, so the checkbox becomes usable only once an opinion has been
                    // created.
                    QualifiedOpininion_CheckBox.Enabled = !string.IsNullOrEmpty(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetCreatedDate(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.lc.bse));
                    QualifiedOpininion_CheckBox.Checked = !string.IsNullOrEmpty(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetCreatedDate(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.lc.bse));
                }
            }
            finally
            {
                qualified_opinion.Free();
            }
        } else{
            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 3441, QUWarningTxt1, "", "");
        }
    }
    
    public void QualifiedOpininion_CheckBoxClick(System.Object Sender)
    {
        // Stores the checkbox state through the handler. InitGui reads it back with
        // GetQualifiedOpininionChkBox.
        QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.SetQualifiedOpininionChkBox(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.lc.bse, QualifiedOpininion_CheckBox.Checked);
    }
    
    /// <summary>
    /// Stores the inverse of this button in "financial-year-end-before_2016_12_31". For ctAB it
    /// enables the qualified opinion controls and the web reference box. For any other type it sets
    /// "web-reference" to false and disables the box.
    /// </summary>
    public void Equal_to_2016_12_31_or_later_RadioButtonClick(System.Object Sender)
    {
        AuditReportSveDocumentUnit.TRbCompanyType rb_Company_Type;
        ((MvModelUnit.TBoolMd) View.GetModel("financial-year-end-before_2016_12_31")).Value = (!(Equal_to_2016_12_31_or_later_RadioButton.Checked));
        rb_Company_Type = GetCompanyType(this, FFormData);
        if ((rb_Company_Type.Equals(AuditReportSveDocumentUnit.TRbCompanyType.ctAB))){
            Label10.Enabled = true;
            Label9.Enabled = true;
            QualifiedOpininionButton.Enabled = true;
            Qualified_Opininion_Panel.Enabled = true;
            Web_Reference_MvCheckBox.Enabled = true;
        } else{
            ((MvModelUnit.TBoolMd) View.GetModel("web-reference")).Value = false;
            Web_Reference_MvCheckBox.Enabled = false;
        }
    }
    
    /// <summary>
    /// Stores this button's state in the same flag. For ctAB it enables the qualified opinion
    /// controls. For every company type it clears "web-reference" and disables its checkbox,
    /// because the web reference is offered only for the later year-end choice.
    /// </summary>
    public void Prior_2016_12_31_RadioButtonClick(System.Object Sender)
    {
        AuditReportSveDocumentUnit.TRbCompanyType rb_Company_Type;
        ((MvModelUnit.TBoolMd) View.GetModel("financial-year-end-before_2016_12_31")).Value = Prior_2016_12_31_RadioButton.Checked;
        rb_Company_Type = GetCompanyType(this, FFormData);
        if ((rb_Company_Type.Equals(AuditReportSveDocumentUnit.TRbCompanyType.ctAB))){
            Label10.Enabled = true;
            Label9.Enabled = true;
            QualifiedOpininionButton.Enabled = true;
            Qualified_Opininion_Panel.Enabled = true;
        }
        ((MvModelUnit.TBoolMd) View.GetModel("web-reference")).Value = false;
        Web_Reference_MvCheckBox.Enabled = false;
    }
    
    public void LawK2RadioButtonClick(System.Object Sender)
    {
        // "law" is written only when this button becomes checked; unchecking does not clear the
        // stored value.
        if ((LawK2RadioButton.Checked)){
            ((MvModelUnit.TStrMd) View.GetModel("law")).Value = "K2";
        }
    }
    
    public void LawK3RadioButtonClick(System.Object Sender)
    {
        // Same rule as for K2: only a checked state writes "K3" into "law".
        if ((LawK3RadioButton.Checked)){
            ((MvModelUnit.TStrMd) View.GetModel("law")).Value = "K3";
        }
    }
    
    /// <summary>
    /// Runs when the sign date field loses focus. It converts the raw input in
    /// "sign-date-input-str" into "sign-date" according to the format chosen in
    /// DateFormatStrMvComboBox. Empty input, or a format value that matches none of the three
    /// strings, leaves both models unchanged.
    /// </summary>
    public void SignDateInput_StrMvEditExit(System.Object Sender)
    {
        System.String lDate;
        CYVEVIADateUnit.TCyveviaDate tDate;
        if (!string.IsNullOrEmpty(((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value)){
            if ((DateFormatStrMvComboBox.Value == "den 1 januari 20xx")){
                // Date_Nice's output becomes "sign-date", and the input field is rewritten with
                // Date_XXXX_YY_ZZ's output for the same input.
                if (CompDataUnit.TCompData.Date_Nice(CompDataUnit.TCompData.fz.bnf, ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value, out lDate, out tDate)){
                    ((MvModelUnit.TStrMd) View.GetModel("sign-date")).Value = lDate;
                    // The result of this call is not checked; lDate is used whatever it returns.
                    CompDataUnit.TCompData.Date_XXXX_YY_ZZ(CompDataUnit.TCompData.fz.bnf, ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value, out lDate, out tDate);
                    ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value = lDate;
                } else{
                    // If parsing fails, error 9384 is shown with the input in quotes, and both the
                    // input and "sign-date" are cleared so no stale date remains.
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 9384, ("\"" + (((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value + ("\"" + " är inte ett gilitgt datum"))), "", "");
                    ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value = ""; ((MvModelUnit.TStrMd) View.GetModel("sign-date")).Value = "";
                }
            } else if ((DateFormatStrMvComboBox.Value == "åååå-mm-dd")){
                // In this format the same parsed result fills both the stored date and the input
                // field.
                if (CompDataUnit.TCompData.Date_XXXX_YY_ZZ(CompDataUnit.TCompData.fz.bnf, ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value, out lDate, out tDate)){
                    ((MvModelUnit.TStrMd) View.GetModel("sign-date")).Value = lDate;
                    ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value = lDate;
                } else{
                    // The failure path is the same as for the other format: error 9384 is shown
                    // and both models are cleared.
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 9384, ("\"" + (((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value + ("\"" + " är inte ett gilitgt datum"))), "", "");
                    ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value = ""; ((MvModelUnit.TStrMd) View.GetModel("sign-date")).Value = "";
                }
            } else if ((DateFormatStrMvComboBox.Value == "Eget format")){
                ((MvModelUnit.TStrMd) View.GetModel("sign-date")).Value = ((MvModelUnit.TStrMd) View.GetModel("sign-date-input-str")).Value;
            }
        }
    }
    
    internal MvModelUnit.TGridMd GetSignerGridMd()
    {
        // The signer grid model is looked up under the "signer-list" key.
        return ((MvModelUnit.TGridMd) View.GetModel("signer-list"));
    }
    
    /// <summary>
    /// Shows or hides rows 2–6, 8, 9 and 11–19 of BottomGridPanel for the current company type;
    /// rows 0, 1, 7 and 10 are never touched here. Each test compares against the declared order of
    /// TRbCompanyType, so a range such as "&gt;= ctST_ar and &lt; ctRT_fors" selects the types
    /// declared between those two. For ctAB, rows 6, 12 and 17 are shown by their equality tests.
    /// </summary>
    internal void UpdateVisibleData()
    {
        AuditReportSveDocumentUnit.TRbCompanyType rb_Company_Type;
        // An unrecognised type string comes back as ctNotSet.
        rb_Company_Type = GetCompanyType(this, FFormData);
        // Adding or reordering TRbCompanyType values shifts which types fall inside these ranges.
        SetRowVisible(this, 2, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctST_ar) && (rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors)));
        SetRowVisible(this, 3, (((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && (rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctHB)) || (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctBost)));
        SetRowVisible(this, 4, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctST_bokslut) || (rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors))));
        SetRowVisible(this, 5, (((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && (rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctHB)) || (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctBost)));
        SetRowVisible(this, 6, (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctAB));
        SetRowVisible(this, 8, (((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && (rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctHB)) || (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctBost)));
        SetRowVisible(this, 9, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctHB) || ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctST_ar) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors) || (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctBost))))));
        SetRowVisible(this, 11, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctST_bokslut) || (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctBost))));
        SetRowVisible(this, 12, (rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctAB));
        SetRowVisible(this, 13, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctST_bokslut) || (rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors))));
        SetRowVisible(this, 14, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctST_bokslut) || (rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors))));
        SetRowVisible(this, 15, (rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB));
        SetRowVisible(this, 16, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctAB) && ((rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctST_bokslut) || (rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors))));
        SetRowVisible(this, 17, ((rb_Company_Type == AuditReportSveDocumentUnit.TRbCompanyType.ctAB) || ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctHB) && (rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctST_ar))));
        SetRowVisible(this, 18, ((rb_Company_Type >= AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors) && (rb_Company_Type < AuditReportSveDocumentUnit.TRbCompanyType.ctBost)));
        // Row 19 is hidden for every company type.
        SetRowVisible(this, 19, false);
        IRadioButton.Enabled = true;
        WeRadioButton.Enabled = true;
        if ((rb_Company_Type.Equals(AuditReportSveDocumentUnit.TRbCompanyType.ctAB))){
            QualifiedOpininion_CheckBox.Enabled = true;
            QualifiedOpininionButton.Enabled = true;
            // For ctAB the web reference box is enabled only when the later year-end choice is
            // selected, which matches the two year-end radio handlers.
            Web_Reference_MvCheckBox.Enabled = (Equal_to_2016_12_31_or_later_RadioButton.Checked);
            Web_Reference_MvCheckBox_same.Enabled = true;
        } else{
            // For types other than ctAB, the qualified opinion and web reference controls are
            // disabled and unchecked, and the "web-reference" model is set to false.
            QualifiedOpininionButton.Enabled = false;
            QualifiedOpininion_CheckBox.Checked = false;
            QualifiedOpininion_CheckBox.Enabled = false;
            ((MvModelUnit.TBoolMd) View.GetModel("web-reference")).Value = false;
            Web_Reference_MvCheckBox.Enabled = false;
            Web_Reference_MvCheckBox.Checked = false;
            Web_Reference_MvCheckBox_same.Enabled = false;
            Web_Reference_MvCheckBox_same.Checked = false;
        }
    }
    
    /// <summary>
    /// Called when the frame is rescaled. The base class scales the controls, and then each grid
    /// row height is multiplied by M/D and rounded. For example, M=120 and D=96 give 1.25, so a row
    /// of 40 becomes 50. Rows hidden at 0 stay at 0.
    /// </summary>
    protected internal override void ChangeScale(System.Int32 M, System.Int32 D)
    {
        // D must be non-zero. A double division by zero gives infinity, and the checked conversion
        // below then throws.
        FScaleRatio = checked(M / ((double) (D)));
        base.ChangeScale(M, D);
        System.Int32 upperBound = unchecked(BottomGridPanel.RowCollection.Count - 1);
        for(System.Int32 rix = 0;rix <= upperBound;++rix)
        {
            // The rounded value is converted in a checked context, so a result outside the long
            // range throws OverflowException.
            BottomGridPanel.RowCollection.get_Items(rix).Value = checked((long) Math.Round(BottomGridPanel.RowCollection.get_Items(rix).Value * FScaleRatio));
        }
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.String TemplateGuidFromCompanyType(TAuditReportSveFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditReportSveDocumentUnit.TMvAuditReportSveModel FormMd)
    {
        // Reads the model's CompanyType string, resolves it to an enum value, and passes that to
        // the other overload.
        return TemplateGuidFromCompanyType(Self, GetCompanyType(Self, FormMd.CompanyType));
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.String TemplateGuidFromCompanyType(TAuditReportSveFrame Self, AuditReportSveDocumentUnit.TRbCompanyType CompanyType)
    {
        // Maps each company type to a fixed template id string. ctHB and ctKB share one id, and
        // any value not listed, such as ctNotSet, falls back to the same id as ctAB.
        switch(CompanyType) {
            case AuditReportSveDocumentUnit.TRbCompanyType.ctAB:
                return "{D82E8D5B-762A-485E-8CA5-D9269DF49EE7}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctEK:
                return "{4AA90B07-FC97-4A49-AA0C-B8758AEDB365}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctHB:
                return "{6F5EC9B4-7293-4833-9A43-CECEEDEDE5D1}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctKB:
                return "{6F5EC9B4-7293-4833-9A43-CECEEDEDE5D1}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctST_ar:
                return "{5FA272AA-761E-40C8-A013-ABA54C3319A3}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctST_bokslut:
                return "{6BCC4ECC-0081-4D8D-A789-14C0B36E1EAC}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctST_samm:
                return "{D5B6F139-CD16-40DE-B81D-5BD493DB125E}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctRT_fors:
                return "{04377CB4-83EF-46EF-8689-E098BAF34BD8}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctRT_sam:
                return "{F5E3C7B8-8D57-4BFB-8283-2EF842A6E9AD}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctRT_stift:
                return "{2F888CB3-0170-4EDB-9E9E-807B6F0F8278}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctBost:
                return "{03C5EB14-5732-46B5-B860-3C422E4EEB34}";
            case AuditReportSveDocumentUnit.TRbCompanyType.ctIdee:
                return "{DA75265F-A780-4DF1-BE11-1CF15835B5A4}";
            default:
                return "{D82E8D5B-762A-485E-8CA5-D9269DF49EE7}";
        }
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static AuditReportSveDocumentUnit.TRbCompanyType GetCompanyType(TAuditReportSveFrame Self, AuditReportSveDocumentUnit.TMvAuditReportSveModel FromMd)
    {
        System.String ctStr;
        // Reads the company type string from the model and resolves it with the string overload.
        ctStr = FromMd.CompanyType;
        return GetCompanyType(Self, ctStr);
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static AuditReportSveDocumentUnit.TRbCompanyType GetCompanyType(TAuditReportSveFrame Self, System.String CompanyTypeStr)
    {
        // Searches linearly: every value from ctNotSet up to ctIdee is converted with
        // CompanyTypeToStr and compared with the input. The first match is returned, and no match
        // returns ctNotSet.
        AuditReportSveDocumentUnit.TRbCompanyType l;
        AuditReportSveDocumentUnit.TRbCompanyType rb_Company_Type;
        rb_Company_Type = AuditReportSveDocumentUnit.TRbCompanyType.ctNotSet;
        l = AuditReportSveDocumentUnit.TRbCompanyType.ctNotSet;
        do
        {
            // The string == comparison is exact and case-sensitive.
            if ((AuditReportSveDocumentUnit.TMvAuditReportSveModel.CompanyTypeToStr(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, l) == CompanyTypeStr)){
                rb_Company_Type = l;
                break;
            }
            l++;
        }
        while (l <= AuditReportSveDocumentUnit.TRbCompanyType.ctIdee);
        return rb_Company_Type;
    }
    
    /// <summary>
    /// The order of steps matters here. The row heights must be saved before UpdateVisibleData can
    /// set any row to 0. The View needs its ModelManager and BaseAddress before the first GetModel
    /// call, and the radio buttons are loaded from the models only after that.
    /// </summary>
    public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
        System.Int32 ix;
        AuditReportSveDocumentUnit.TRbCompanyType rbCompType;
        Borland.Delphi.TDateTime EndFinancialYear_20171231;
        Borland.Delphi.TDateTime EndFinancialYear_20161231;
        // These are the two cut-off dates for the year-end checks below.
        EndFinancialYear_20171231 = Borland.Vcl.Units.SysUtils.EncodeDate(2017, 12, 31);
        EndFinancialYear_20161231 = Borland.Vcl.Units.SysUtils.EncodeDate(2016, 12, 31);
        FScaleRatio = 1;
        FAppStorageUnit = AppStorageUnit;
        // The financial year end comes from storage via GetEndFinancialYearTDateTime with argument
        // 1; a date equal to the cut-off counts as "after or equal".
        AfterOrEqual_20171231 = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit, 1) >= EndFinancialYear_20171231;
        FFormData = ((AuditReportSveDocumentUnit.TMvAuditReportSveModel) (AuditFormMd));
        System.Int32 upperBound = unchecked(BottomGridPanel.RowCollection.Count - 1);
        for(ix = 0;ix <= upperBound;++ix)
        {
            // Saves each design-time row height as an int so that SetRowVisible can restore rows
            // it has hidden.
            FSaveRowHeights[ix] = checked((int)Math.Round(BottomGridPanel.RowCollection.get_Items(ix).Value));
        }
        // Refills the combo box with one string per company type in declared order, leaving out
        // ctNotSet.
        CompanyTypeStrMvComboBox.Clear();
        rbCompType = AuditReportSveDocumentUnit.TRbCompanyType.ctNotSet;
        do
        {
            if ((!(rbCompType.Equals(AuditReportSveDocumentUnit.TRbCompanyType.ctNotSet)))){
                CompanyTypeStrMvComboBox.Items.Add(AuditReportSveDocumentUnit.TMvAuditReportSveModel.CompanyTypeToStr(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, rbCompType));
            }
            rbCompType++;
        }
        while (rbCompType <= AuditReportSveDocumentUnit.TRbCompanyType.ctIdee);
        // Both values must be set before any GetModel call below can find its model.
        View.ModelManager = ((AuditStorageUnit.TAuditStorageUnit) (FAppStorageUnit)).ModelManager;
        View.BaseAddress = FFormData.GetAddress().GetAsString();
        BottomScrollBox.ParentBackground = false;
        BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        BottomGridPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        System.Int32 upperBound2 = unchecked(BottomGridPanel.ControlCollection.Count - 1);
        // Every control placed in BottomGridPanel is cast to TPanel, so a control of another type
        // there makes the cast throw.
        for(ix = 0;ix <= upperBound2;++ix)
        {
            ((Borland.Vcl.TPanel) (BottomGridPanel.ControlCollection.get_Items(ix).Control)).Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        }
        MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, SignerListMvEndless);
        // Creates the top panel frame, fills MainTopPanel with it, and sizes MainTopPanel to the
        // height that Init returns.
        FTopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
        FTopPanel_Frame.Parent = MainTopPanel;
        FTopPanel_Frame.Visible = true;
        MainTopPanel.Height = FTopPanel_Frame.Init(FAppStorageUnit, View.GetModel(""), true);
        FTopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
        // Each pair of radio buttons is set from its boolean model: true selects the first button
        // and false the second.
        if ((((MvModelUnit.TBoolMd) View.GetModel("author-singular")).Value)){
            IRadioButton.Checked = true;
        } else{
            WeRadioButton.Checked = true;
        }
        if ((((MvModelUnit.TBoolMd) View.GetModel("made-profit")).Value)){
            ProfitRadioButton.Checked = true;
        } else{
            LossRadioButton.Checked = true;
        }
        if ((((MvModelUnit.TBoolMd) View.GetModel("the-board")).Value)){
            TheBoardRadioButton.Checked = true;
        } else{
            TheTrusteeRadioButton.Checked = true;
        }
        // Runs once the radio buttons are set, so the ctAB branch sees the current year-end
        // choice.
        UpdateVisibleData();
        // Whether the qualified opinion panel is visible is decided by the handler's Enable
        // result.
        Qualified_Opininion_Panel.Visible = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.Enable(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.lc.bse);
        Label10.Caption = QUTxt1;
        // The checkbox is enabled when an opinion exists and checked from its stored state. The
        // test below then disables and unchecks it for any type other than ctAB.
        QualifiedOpininion_CheckBox.Enabled = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.ExistQualifiedOpinion(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.lc.bse);
        QualifiedOpininion_CheckBox.Checked = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetQualifiedOpininionChkBox(QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.lc.bse);
        AuditReportSveDocumentUnit.TRbCompanyType rb_Company_Type;
        rb_Company_Type = GetCompanyType(this, FFormData);
        if ((!(rb_Company_Type.Equals(AuditReportSveDocumentUnit.TRbCompanyType.ctAB)))){
            QualifiedOpininion_CheckBox.Enabled = false;
            QualifiedOpininion_CheckBox.Checked = false;
        }
        // Resets both scroll bars to the top.
        base.VertScrollBar.Position = 0;
        BottomScrollBox.VertScrollBar.Position = 0;
        // Selects the year-end radio button from the stored flag.
        if ((((MvModelUnit.TBoolMd) View.GetModel("financial-year-end-before_2016_12_31")).Value)){
            Prior_2016_12_31_RadioButton.Checked = true;
        } else{
            Equal_to_2016_12_31_or_later_RadioButton.Checked = true;
        }
        // Only the exact values "K2" and "K3" select a button; any other value leaves both
        // unchecked.
        if ((((MvModelUnit.TStrMd) View.GetModel("law")).Value == "K2")){
            LawK2RadioButton.Checked = true;
        } else if ((((MvModelUnit.TStrMd) View.GetModel("law")).Value == "K3")){
            LawK3RadioButton.Checked = true;
        }
        // Exactly one of the two choice panels is shown. The year-end-before flag is then
        // recomputed from storage, which overwrites the value used above to set the radio buttons;
        // for example, a year end of 2016-06-30 makes the flag true.
        FIY_AfterOrEqual_20171231_Choise_Panel.Visible = AfterOrEqual_20171231;
        FIY_Before_20171231_Choise_Panel.Visible = !(AfterOrEqual_20171231);
        ((MvModelUnit.TBoolMd) View.GetModel("financial-year-end-before_2016_12_31")).Value = (!(CompDataUnit.TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit, 1) >= EndFinancialYear_20161231));
    }
    
    /// <summary>
    /// Does nothing. The top panel frame is owned by this frame.
    /// </summary>
    public void DoneGui()
    {
    }
    
    /// <summary>
    /// Returns the control of the first grid item placed in the given row, cast to TPanel, or null
    /// when no item is in that row. Any further items in the same row are ignored.
    /// </summary>
    private static Borland.Vcl.TPanel FindRowPanel(TAuditReportSveFrame Self, System.Int32 Row)
    {
        Borland.Vcl.TPanel Result = default(Borland.Vcl.TPanel);
        System.Int32 rix;
        Result = null;
        System.Int32 upperBound = unchecked(Self.BottomGridPanel.ControlCollection.Count - 1);
        for(rix = 0;rix <= upperBound;++rix)
        {
            if ((Self.BottomGridPanel.ControlCollection.get_Items(rix).Row == Row)){
                Result = ((Borland.Vcl.TPanel) (Self.BottomGridPanel.ControlCollection.get_Items(rix).Control));
                break;
            }
        }
        return Result;
    }
    
    /// <summary>
    /// Showing a row restores its height from FSaveRowHeights and enables its panel. Hiding a row
    /// sets its height to 0 and disables its panel, so the panel's controls cannot take input. The
    /// row must contain a control, because FindRowPanel's result is used without a null check.
    /// </summary>
    private static void SetRowVisible(TAuditReportSveFrame Self, System.Int32 Row, System.Boolean IsOn)
    {
        Borland.Vcl.TPanel aPanel;
        if ((IsOn)){
            Self.BottomGridPanel.RowCollection.get_Items(Row).Value = Self.FSaveRowHeights[Row];
            aPanel = FindRowPanel(Self, Row);
            aPanel.Enabled = true;
        } else{
            Self.BottomGridPanel.RowCollection.get_Items(Row).Value = 0;
            aPanel = FindRowPanel(Self, Row);
            aPanel.Enabled = false;
        }
    }
    
    /// <summary>
    /// Asks the country-specific provider for a help id, using the form data, the runtime type name
    /// and 0. If the provider returns false, the fixed fallback id is returned.
    /// </summary>
    public string GetHelpId()
    {
        System.String helpId;
        
        if (((AuditStorageUnit.TAuditStorageUnit) (FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out helpId))
            return helpId;
        return "Revisionsberättelse";
    }
}
}
