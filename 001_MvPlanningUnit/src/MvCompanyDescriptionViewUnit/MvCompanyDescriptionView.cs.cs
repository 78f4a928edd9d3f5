/*
 * Runs a VCL frame that shows one of several company-description audit forms, choosing the tab
 * sheet from the runtime type of the form model handed to InitGui. InitGui stores the storage unit
 * and model, creates the top, risk and form-checklist subframes, and then calls Init, which binds
 * DescriptionModelView to the model's address and sets up the matching tab, and InitVisual, which
 * applies colours and checkbox captions. The checklist grid handlers share IsDisabledRow, which
 * asks the model whether a row is disabled and returns that row's answer text. The
 * customer-knowledge variant caches that result in the Temp fields. Button and edit handlers read
 * and write cells of the model grid under the current view row, open connection dialogs and queue
 * audit-step commands, while FUpdateCheckList turns off custom cell drawing during a checklist
 * template reload.
 */
#pragma warning disable 0219, 0162, 0168

namespace MvCompanyDescriptionViewUnit {
  using Borland.Delphi;
  using Borland.Vcl;

  [global::Borland.Delphi.TUnitName("MvCompanyDescriptionViewUnit")]
  public partial class TMvCompanyDescriptionFrame : global::Borland.Vcl.TFrame, global::AuditMvViewUnit.IAuditViewGui {
    /// <summary>
    /// Designer-placed controls. Only those named in the methods below are driven by code; the rest
    /// are laid out and bound to the model by the form resource and the model-view controls
    /// themselves.
    /// </summary>
    public global::Borland.Vcl.TScrollBox BottomScrollBox;
    public global::Borland.Vcl.TPanel RiskPanel;
    /// <summary>
    /// Holds the active tab's content. Init sizes it to the height of that tab's main panel and
    /// makes it visible only for the model types it recognises.
    /// </summary>
    public global::Borland.Vcl.TPanel MultCompanyPanel;
    /// <summary>
    /// Init picks the active page from the form model's type. When more than one type check
    /// matches, the last matching check decides the page.
    /// </summary>
    public global::Borland.Vcl.TPageControl PageControl;
    public global::Borland.Vcl.TTabSheet TabSheet1;
    public global::Borland.Vcl.TTabSheet Bookkeeping_Text_TabSheet;
    public global::Borland.Vcl.TPanel Bookkeeping_TextPanel;
    public global::Borland.Vcl.TShape Shape16;
    public global::Borland.Vcl.TLabel Label17;
    public global::Borland.Vcl.TLabel Label18;
    public global::Borland.Vcl.TShape Shape17;
    public global::Borland.Vcl.TLabel Label22;
    public global::Borland.Vcl.TShape Shape21;
    public global::Borland.Vcl.TLabel Label19;
    public global::Borland.Vcl.TShape Shape15;
    public global::Borland.Vcl.TLabel Label23;
    public global::Borland.Vcl.TShape Shape22;
    public global::Borland.Vcl.TLabel Label25;
    public global::Borland.Vcl.TShape Shape25;
    public global::Borland.Vcl.TLabel Label26;
    public global::Borland.Vcl.TShape Shape26;
    public global::MvModelViewControlsUnit.TMvLinkLabel GetPrevYearConclBookMvLinkLabel;
    public global::MvModelViewControlsUnit.TMvMemo ChargeMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo3;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo5;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo4;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo10;
    public global::MvModelViewControlsUnit.TMvMemo FiscalMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo AuditMVMemo;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox4;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox9;
    public global::Borland.Vcl.TTabSheet ErrorPanel_TabSheet;
    public global::Borland.Vcl.TPanel Panel3;
    public global::Borland.Vcl.TShape Shape39;
    public global::Borland.Vcl.TLabel Result1Label;
    public global::Borland.Vcl.TLabel SmallCompanyLabel;
    public global::Borland.Vcl.TLabel ConsiderLabel;
    public global::Borland.Vcl.TShape Shape41;
    public global::Borland.Vcl.TShape Shape42;
    public global::Borland.Vcl.TShape Shape43;
    public global::Borland.Vcl.TLabel UnexpectedLabel;
    public global::Borland.Vcl.TLabel ConclusionLabel;
    public global::Borland.Vcl.TShape Shape44;
    public global::Borland.Vcl.TShape Shape24;
    public global::Borland.Vcl.TLabel Label24;
    public global::Borland.Vcl.TShape Shape12;
    public global::Borland.Vcl.TLabel InherentRiskWithSRLabel;
    public global::MvModelViewControlsUnit.TMvLabel PostConnectedToIRMvLabel;
    public global::MvModelViewControlsUnit.TMvLinkLabel GetPrevYearConclMvLinkLabel;
    public global::MvModelViewControlsUnit.TMvMemo Result1Memo;
    public global::MvModelViewControlsUnit.TMvMemo SmallCompanyMemo;
    public global::MvModelViewControlsUnit.TMvMemo UnexpectedMemo;
    public global::MvModelViewControlsUnit.TMvMemo ConclusionMemo;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox8;
    public global::MvEndlessControlUnit.TMvEndless FinancialReportErrorsMvEndless;
    public global::MvEndlessControlUnit.TMvEndless OwnerErrorsMvEndless;
    /// <summary>
    /// Inherent-risk grid on the errors tab. Several connection buttons use its current Row as the
    /// one-based view row of the model grid at its Address.
    /// </summary>
    public global::MvEndlessControlUnit.TMvEndless InherentRiskWithSRMvEndless;
    public global::MvModelViewControlsUnit.TMvMemo PressFREMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo ReasonFREMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo BehaviourFREMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo PressOEMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo ReasonOEMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo BehaviourOEMvMemo;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox12;
    public global::MvModelViewControlsUnit.TMvMemo InherentRiskSRMvMemo;
    public global::Borland.Vcl.TButton ConnectedPostsButton;
    public global::Borland.Vcl.TTabSheet ITPanel_TabSheet;
    public global::Borland.Vcl.TTabSheet CustomerKnowledge_TabSheet;
    public global::Borland.Vcl.TPanel Panel1;
    public global::Borland.Vcl.TPanel Bottom_ITPanel;
    public global::Borland.Vcl.TShape Shape4;
    public global::Borland.Vcl.TLabel Label5;
    public global::Borland.Vcl.TLabel Label6;
    public global::Borland.Vcl.TLabel Label7;
    public global::Borland.Vcl.TLabel Label8;
    public global::Borland.Vcl.TShape Shape5;
    public global::Borland.Vcl.TShape Shape6;
    public global::Borland.Vcl.TLabel Label10;
    public global::Borland.Vcl.TShape Shape8;
    public global::Borland.Vcl.TLabel Label11;
    public global::Borland.Vcl.TLabel Label12;
    public global::Borland.Vcl.TLabel Label13;
    public global::Borland.Vcl.TShape Shape9;
    public global::Borland.Vcl.TShape Shape10;
    public global::Borland.Vcl.TShape Shape11;
    public global::Borland.Vcl.TShape Shape1;
    public global::Borland.Vcl.TLabel Label1;
    public global::Borland.Vcl.TShape Shape2;
    public global::MvModelViewControlsUnit.TMvLinkLabel GetPrevYearsNotes_Conclution_MvLinkLabel;
    public global::MvModelViewControlsUnit.TMvMemo SystemManagerMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo HardwareMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo OperatingSystemMVMemo;
    public global::MvModelViewControlsUnit.TMvMemo ChangesAndUpdatesMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo AdmissionMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo BackupAndSavingMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo SummaryMvMemo;
    public global::MvModelViewControlsUnit.TMvMemo EvaluationMemo;
    public global::MvEndlessControlUnit.TMvEndless ApplicationMvEndless;
    public global::MvModelViewControlsUnit.TStrMvEdit ApplicationStrMvEdit;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox6;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox14;
    public global::Borland.Vcl.TPanel ItEnvironmentsComplexity_Panel;
    public global::Borland.Vcl.TShape Shape13;
    public global::Borland.Vcl.TLabel Label3;
    public global::Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;
    public global::MvModelViewControlsUnit.TMvLabel NumberMvLabel;
    public global::MvModelViewControlsUnit.TMvLabel QuestionMvLabel;
    /// <summary>
    /// Information-system checklist grid. Its draw and select handlers grey out disabled rows and
    /// show the selected row's answer in AnswerRichEdit.
    /// </summary>
    public global::MvEndlessControlUnit.TMvEndless CompanyMvEndless;
    public global::MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
    public global::MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
    /// <summary>
    /// Read-only box that shows the selected information-system checklist row's answer. Init makes
    /// it read-only and not a tab stop, and gives it the disabled colour.
    /// </summary>
    public global::Borland.Vcl.TRichEdit AnswerRichEdit;
    public global::Borland.Vcl.TTabSheet Evaluation_TabSheet;
    public global::Borland.Vcl.TPanel EvaluationPanel;
    /// <summary>
    /// Grid panel whose row 2 holds the evaluation memo or checklist and whose row 4 holds the
    /// observation memo or checklist. The two UseXxxCheckList click handlers and ChangeScale set
    /// those row heights in pixels.
    /// </summary>
    public global::Borland.Vcl.TGridPanel GridPanel;
    public global::Borland.Vcl.TPanel Panel5;
    public global::Borland.Vcl.TLabel Label28;
    public global::Borland.Vcl.TShape Shape28;
    public global::MvModelViewControlsUnit.TMvCheckBox UseEvaluationCheckListMvCheckBox;
    public global::Borland.Vcl.TPanel Panel6;
    public global::MvModelViewControlsUnit.TMvMemo EvaluationMvMemo;
    public global::Borland.Vcl.TPanel Panel7;
    public global::Borland.Vcl.TLabel Label15;
    public global::Borland.Vcl.TShape Shape14;
    public global::MvModelViewControlsUnit.TMvCheckBox UseObservationCheckListMvCheckBox;
    public global::Borland.Vcl.TPanel Panel8;
    public global::MvModelViewControlsUnit.TMvMemo ObservationMvMemo;
    public global::Borland.Vcl.TPanel Panel2;
    public global::Borland.Vcl.TLabel Label4;
    public global::Borland.Vcl.TShape Shape3;
    public global::Borland.Vcl.TRichEdit Evaluation_RichEdit;
    public global::Borland.Vcl.TPanel Panel9;
    public global::Borland.Vcl.TLabel Label16;
    public global::Borland.Vcl.TShape Shape18;
    public global::Borland.Vcl.TPanel Panel10;
    public global::Borland.Vcl.TLabel Label21;
    public global::Borland.Vcl.TShape Shape20;
    public global::MvModelViewControlsUnit.TMvLinkLabel GetPreviousYearMvLinkLabel;
    public global::MvModelViewControlsUnit.TMvMemo SummaryMemo;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox7;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox13;
    public global::Borland.Vcl.TTabSheet Company_TabSheet;
    public global::Borland.Vcl.TPanel CompanyPanel;
    public global::Borland.Vcl.TLabel Label9;
    public global::Borland.Vcl.TLabel Label20;
    public global::Borland.Vcl.TShape Shape7;
    public global::Borland.Vcl.TShape Shape19;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo1;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo2;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox10;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox11;
    public global::Borland.Vcl.TTabSheet OwnerManagement_TabSheet;
    public global::Borland.Vcl.TPanel OwnerManagementPanel;
    public global::Borland.Vcl.TShape Shape29;
    public global::Borland.Vcl.TShape Shape30;
    public global::Borland.Vcl.TLabel Label29;
    public global::Borland.Vcl.TLabel Label30;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo6;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo7;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox3;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox5;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox15;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox16;
    public global::Borland.Vcl.TPanel FormCheckList_Panel;
    public global::Borland.Vcl.TPanel DescriptionMemo_Panel;
    public global::Borland.Vcl.TLabel Label2;
    public global::Borland.Vcl.TShape Shape23;
    public global::MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
    public global::MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
    public global::MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    public global::Borland.Vcl.TPopupMenu Checklist_PopupMenu;
    public global::Borland.Vcl.TMenuItem Restoreallquestions1;
    /// <summary>
    /// View that binds every model-aware control to the company-description model. Init sets its
    /// ModelManager and BaseAddress before anything reads models through it.
    /// </summary>
    public global::MvViewUnit.TView DescriptionModelView;
    public global::Borland.Vcl.TPanel MainTopPanel;
    /// <summary>
    /// Mirrors whether the IT-PROCESS item in the navigation tree is visible. Clicking it switches
    /// that item's manual visibility.
    /// </summary>
    public global::MvModelViewControlsUnit.TMvCheckBox ItControlMvCheckBox;
    public global::Borland.Vcl.TPanel FlexPanel;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox17;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox18;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox19;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox20;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox21;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox22;
    public global::Borland.Vcl.TPanel Panel4;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo8;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox23;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox24;
    public global::Borland.Vcl.TLabel Label14;
    public global::Borland.Vcl.TShape Shape27;
    public global::Borland.Vcl.TLabel Label27;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo9;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox25;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox26;
    public global::Borland.Vcl.TShape Shape31;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox27;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox28;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox29;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox30;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox31;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox32;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox33;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox34;
    /// <summary>
    /// Control grid. AccountClaimBitBtn and ConnectToPostButton2 read and write the row under its
    /// current Row.
    /// </summary>
    public global::MvEndlessControlUnit.TMvEndless Control_MvEndless;
    public global::MvModelViewControlsUnit.TStrMvEdit PostsMvEdit;
    public global::Borland.Vcl.TButton ConnectToPostButton2;
    public global::MvModelViewControlsUnit.TMvCheckBox EffectiveMvCheckBox;
    public global::MvModelViewControlsUnit.TStrMvEdit ConnectedAccountClaim_StrMvEdit;
    public global::Borland.Vcl.TBitBtn AccountClaimBitBtn;
    public global::MvModelViewControlsUnit.TMvMemo Description_MvMemo;
    public global::MvModelViewControlsUnit.TMvMemo PlannedMvMemo;
    public global::Borland.Vcl.TButton ConnectAccountClaimButton;
    public global::MvModelViewControlsUnit.TStrMvEdit AccountClaimStrMvEdit;
    public global::Borland.Vcl.TButton ConnectToSomethingButton;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox35;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox36;
    public global::Borland.Vcl.TLabel Label31;
    public global::Borland.Vcl.TShape Shape32;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo11;
    public global::Borland.Vcl.TPanel CustomerKnowledgeComplexity_Panel;
    public global::Borland.Vcl.TShape Shape33;
    public global::Borland.Vcl.TLabel Label32;
    public global::Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton2;
    public global::MvModelViewControlsUnit.TMvLabel NumberMvLabel2;
    public global::MvModelViewControlsUnit.TMvLabel QuestionMvLabel2;
    /// <summary>
    /// Customer-knowledge checklist grid. It is the counterpart of CompanyMvEndless, and its
    /// answers go to CKAnswerRichEdit.
    /// </summary>
    public global::MvEndlessControlUnit.TMvEndless CustomerKnowledgeMvEndless;
    public global::MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox2;
    public global::MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox2;
    public global::Borland.Vcl.TRichEdit CKAnswerRichEdit;
    public global::Borland.Vcl.TPanel Bottom_CustomerKnowledgePanel;
    public global::Borland.Vcl.TShape Shape34;
    public global::Borland.Vcl.TShape Shape35;
    public global::Borland.Vcl.TLabel Label33;
    public global::Borland.Vcl.TLabel Label34;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo12;
    public global::MvModelViewControlsUnit.TMvMemo MvMemo13;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox39;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox40;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox41;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox42;
    /// <summary>
    /// Third checkbox of a caption triple. InitVisual shows it only when TCompData reports that the
    /// third checkbox should be shown, as it does for the other third boxes.
    /// </summary>
    public global::MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox37;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox38;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox43;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox44;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox45;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox46;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox47;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox48;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox49;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox50;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox51;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox52;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox53;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox54;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox55;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox56;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox57;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox58;
    public global::MvModelViewControlsUnit.TMvCheckBox MvCheckBox59;
    /// <summary>
    /// Ratio of the last ChangeScale call, as M / D. The constructor sets it to 1.0 so that it
    /// holds a neutral value before any scaling.
    /// </summary>
    internal double FScaleRatio;
    /// <summary>
    /// Font size passed to FillControl when Init fills Evaluation_RichEdit with control risks.
    /// InitGui sets it to 8.
    /// </summary>
    internal int FFontSizeEvaluation;
    /// <summary>
    /// Row index kept by the model's IsDisabledRow and passed by reference. Init resets it to -1. A
    /// change after a call makes the code repaint the grid.
    /// </summary>
    internal int FLastIndex;
    /// <summary>
    /// Checklist frames created at run time only for the IT-environment model, and parented to
    /// Panel6 and Panel8. For every other model they stay null.
    /// </summary>
    internal global::GenericCheckListFrameUnit.TGenericCheckListFrame FEvaluationCheckList;
    internal global::GenericCheckListFrameUnit.TGenericCheckListFrame FObservationCheckList;
    /// <summary>
    /// True while a checklist template is being reloaded. The draw handler skips all custom drawing
    /// while it is set, so it does not query rows that are being deleted and re-created.
    /// </summary>
    internal bool FUpdateCheckList;
    internal global::TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    internal global::RiskPanelFrameUnit.TRiskPanel_Frame RiskPanelFrame;
    internal global::FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
    /// <summary>
    /// Has no owner. Destroy frees it explicitly.
    /// </summary>
    internal global::CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
    internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// The form model cast from the AuditFormMd given to InitGui. Its runtime type selects the tab,
    /// the help id and the checklist logic.
    /// </summary>
    internal global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel FFormData;
    /// <summary>
    /// Cache for the customer-knowledge branch of IsDisabledRow. It holds the last row asked, its
    /// answer, the time and the result. TempClick forces a fresh lookup.
    /// </summary>
    internal int TempARow;
    internal string TempAnswerStr;
    internal global::Borland.Delphi.TDateTime TempTime;
    internal bool TempClick;
    internal bool TempResult;
    /// <summary>
    /// Appends last year's "summary-last-year" text to SummaryMemo. The next handler reads the same
    /// address into SummaryMvMemo instead.
    /// </summary>
    public void GetPreviousYearMvLinkLabelClick(object Sender) {
      GetLastYearMemoText(this.SummaryMemo, "summary-last-year");
    }
    
    public void GetPrevYearsNotes_Conclution_MvLinkLabelClick(object Sender) {
      GetLastYearMemoText(this.SummaryMvMemo, "summary-last-year");
    }
    
    /// <summary>
    /// Appends last year's "conclusiontext-last-year" text to MvMemo4, the conclusion memo on the
    /// bookkeeping tab.
    /// </summary>
    public void GetPrevYearConclBookMvLinkLabelClick(object Sender) {
      GetLastYearMemoText(this.MvMemo4, "conclusiontext-last-year");
    }
    
    public void GetPrevYearConclMvLinkLabelClick(object Sender) {
      GetLastYearMemoText(this.ConclusionMemo, "conclusion-last-year");
    }
    
    /// <summary>
    /// Replaces the information-system checklist with the latest template after the user confirms
    /// that all ticks and notes will be removed. Answering anything other than Yes leaves the
    /// checklist unchanged.
    /// </summary>
    public void UpdateQuestionsSpeedButtonClick(object Sender) {
      // The dialog gets Yes and No buttons and help context 0. Only an mrYes result counts as
      // confirmation.
      bool  Confirmed = global::AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(@"Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?", global::Borland.Vcl.TMsgDlgType.mtInformation, new global::Borland.Vcl.TMsgDlgBtn[]{global::Borland.Vcl.TMsgDlgBtn.mbYes, global::Borland.Vcl.TMsgDlgBtn.mbNo}, 0) ==
      global::Borland.Vcl.Units.Controls.mrYes;
      if (Confirmed) {
        // Set before any rows are deleted so that repaints triggered during the reload fall back
        // to default drawing.
        this.FUpdateCheckList = true;
        try {
          global::MvModelUnit.TGridMd  Grid;
          Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel("checklist")));
          if ( Grid!= null ) {
            // Existing rows are cleared first so that the template load starts from an empty grid.
            // A missing "checklist" model just skips this step.
            Grid.DeleteAllRows();
          }
          // The template file name is the form model's Id followed by ".xcl". For example, an Id
          // of "ABC" gives "ABC.xcl".
          global::MvCheckListUnit.TMvCheckListModel.LoadTemplateFile(global::MvCheckListUnit.TMvCheckListModel.ClassRef, this.FFormData.Id + ".xcl", this.FFormData, null);
          this.EvaluationMemo.SetFocus();
        }
        finally {
          // Cleared in finally, so an exception from the load still restores custom drawing. The
          // invalidate that follows repaints the grid with the new rows.
          this.FUpdateCheckList = false;
          this.CompanyMvEndless.Invalidate();
        }
      }
    }
    
    /// <summary>
    /// Re-evaluates the current CompanyMvEndless row after the Yes box is clicked and shows its
    /// answer as HTML at font size 8. The disabled flag returned here is discarded; only the answer
    /// text is used.
    /// </summary>
    public void YesMvCheckBoxClick(object Sender) {
      string  AnswerStr = "";
      this.IsDisabledRow(this.CompanyMvEndless.Row, ref AnswerStr);
      global::ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.AnswerRichEdit, 8, AnswerStr);
    }
    
    /// <summary>
    /// Custom cell painter for the checklist grids. It returns true to let the grid draw the cell
    /// normally, and false when it has painted the cell itself. Each call also refreshes the answer
    /// box from the painted row.
    /// </summary>
    public bool CompanyMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, global::Borland.Vcl.TRect ARect, global::Borland.Vcl.TGridDrawState AState) {
      bool  result = true;
      // While a reload is in progress, result stays true and every cell gets default drawing.
      if ( !(this.FUpdateCheckList) ) {
        bool  Disabled;
        string  AnswerStr = "";
        // The customer-knowledge model writes its answer to CKAnswerRichEdit; every other model
        // writes to AnswerRichEdit.
        if ( this.FFormData is global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel ) {
          Disabled = this.IsDisabledRow(ARow, ref AnswerStr);
          global::ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.CKAnswerRichEdit, 8, AnswerStr);
        }
        else {
          Disabled = this.IsDisabledRow(ARow, ref AnswerStr);
          global::ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.AnswerRichEdit, 8, AnswerStr);
        }
        global::Borland.Vcl.TColor  BackupColor;
        global::Borland.Vcl.TCanvas  DrawCanvas;
        string  tempString;
        // Column 0 always gets custom drawing: the row number on the disabled colour. For example,
        // row 3 with caption "Q" shows "3", and a row with a blank caption shows nothing.
        if (ACol == 0) {
          DrawCanvas = (Sender as global::MvEndlessControlUnit.TMvEndless).Canvas;
          // The brush colour is saved and then restored after drawing, so that later cells painted
          // by the grid keep their normal colours.
          BackupColor = DrawCanvas.Brush.Color;
          DrawCanvas.Brush.Color = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          tempString = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue(((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel("checklist"))), "caption", ARow);
          // Trim makes a caption of only spaces count as blank, so such a row gets no number.
          if (!(global::Borland.Vcl.Units.SysUtils.Trim(tempString) == "")) {
            global::MvEndlessControlUnit.TMvEndless.CalcOrDrawText(global::MvEndlessControlUnit.TMvEndless.ClassRef, false, DrawCanvas, ARect, global::Borland.Vcl.Units.SysUtils.IntToStr(ARow), global::Borland.Vcl.TAlignment.taLeftJustify, true, false);
          }
          else  {
            global::MvEndlessControlUnit.TMvEndless.CalcOrDrawText(global::MvEndlessControlUnit.TMvEndless.ClassRef, false, DrawCanvas, ARect, "", global::Borland.Vcl.TAlignment.taLeftJustify, true, false);
          }
          DrawCanvas.Brush.Color = BackupColor;
          result = false;
        }
        else if (Disabled) {
          DrawCanvas = (Sender as global::MvEndlessControlUnit.TMvEndless).Canvas;
          BackupColor = DrawCanvas.Brush.Color;
          DrawCanvas.Brush.Color = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          // Column 1 shows the question caption. The other columns are filled with no text.
          if (ACol == 1)  {
            tempString = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue(((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel("checklist"))), "caption", ARow);
            // Clears the answer cell in the model, so a disabled row never keeps an answer.
            global::MvUtilsUnit.TMvUtil.SetGridCell(((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel("checklist"))), "answer", ARow, "");
            global::MvEndlessControlUnit.TMvEndless.CalcOrDrawText(global::MvEndlessControlUnit.TMvEndless.ClassRef, false, DrawCanvas, ARect, tempString, global::Borland.Vcl.TAlignment.taLeftJustify, true, false);
            // Resets the canvas font style to the empty set after the caption is drawn.
            DrawCanvas.Font.Style = new global::Borland.Vcl.TFontStyles();
          }
          else  {
            DrawCanvas.FillRect(ARect);
          }
          DrawCanvas.Brush.Color = BackupColor;
          result = false;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Lets the user select a cell only when its row is not disabled. Selecting also shows the
    /// row's answer in AnswerRichEdit and repaints the grid so that the active-row colours follow.
    /// </summary>
    public void CompanyMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect) {
      bool  Disabled;
      string  AnswerStr = "";
      Disabled = this.IsDisabledRow(ARow, ref AnswerStr);
      global::ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.AnswerRichEdit, 8, AnswerStr);
      CanSelect = !Disabled;
      this.CompanyMvEndless.Invalidate();
    }
    
    /// <summary>
    /// Shows either the free-text evaluation memo or the evaluation checklist frame. It then sets
    /// grid panel row 2 to the visible one's height; the memo gets 10 extra pixels. For example, a
    /// memo height of 120 gives a row of 130.
    /// </summary>
    public void UseEvaluationCheckListMvCheckBoxClick(object Sender) {
      this.EvaluationMvMemo.Visible = !this.UseEvaluationCheckListMvCheckBox.Checked;
      if ((this.FEvaluationCheckList != null)) {
        this.FEvaluationCheckList.Visible = this.UseEvaluationCheckListMvCheckBox.Checked;
      }
      // The height is taken after the visibility change, so it matches the control that is now
      // shown.
      this.GridPanel.RowCollection.get_Items(2).Value = global::Borland.Vcl.Units.Math.IfThen(this.EvaluationMvMemo.Visible, this.EvaluationMvMemo.Height + 10, this.FEvaluationCheckList.Height);
    }
    
    /// <summary>
    /// Works like the evaluation handler, but for the observation memo, the observation checklist
    /// frame and grid panel row 4.
    /// </summary>
    public void UseObservationCheckListMvCheckBoxClick(object Sender) {
      this.ObservationMvMemo.Visible = !this.UseObservationCheckListMvCheckBox.Checked;
      if ((this.FObservationCheckList != null)) {
        this.FObservationCheckList.Visible = this.UseObservationCheckListMvCheckBox.Checked;
      }
      this.GridPanel.RowCollection.get_Items(4).Value = global::Borland.Vcl.Units.Math.IfThen(this.ObservationMvMemo.Visible, this.ObservationMvMemo.Height + 10, this.FObservationCheckList.Height);
    }
    
    /// <summary>
    /// Edits the post connections of the selected inherent-risk row in a dialog. On OK it stores
    /// the list, raises the materiality of those posts and, if requested, opens the first post's
    /// audit step.
    /// </summary>
    public void ConnectedPostsButtonClick(object Sender) {
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel(this.InherentRiskWithSRMvEndless.Address)));
      if ((Grid != null)) {
        // The view row is one-based and the model column zero-based, so the model index is Row -
        // 1. The guard compares RowCount with that index using >.
        if ((Grid.RowCount() > this.InherentRiskWithSRMvEndless.Row - 1)) {
          // The column is looked up by the name "postconnectionlist-str". The row model is then
          // taken by zero-based index.
          global::MvModelUnit.TColMd  Column = ((global::MvModelUnit.TColMd)(Grid.FindModel("postconnectionlist-str", false)));
          global::MvModelUnit.TStrMd  Cell = ((global::MvModelUnit.TStrMd)(Column[this.InherentRiskWithSRMvEndless.Row - 1]));
          string  Value = Cell.Value;
          bool  EditState = false;
          // Value and EditState are passed by reference. The dialog returns the edited comma list
          // in Value and whether an audit step should be opened in EditState.
          if (global::PostConnectionsFormUnit.TPostConnectionsForm.ShowPostConnections(global::PostConnectionsFormUnit.TPostConnectionsForm.ClassRef, this.FAppStorageUnit, ref Value, ref EditState)) {
            // Stores the list with a space after each comma, for example "1910,1930" becomes
            // "1910, 1930". The local Value keeps the form without spaces.
            Cell.Value = global::Borland.Vcl.Units.StrUtils.ReplaceStr(Value, ",", ", ");
            // Runs after the cell is written, because UpdateMaterialityOnPost reads the post list
            // back from the model grid.
            this.UpdateMaterialityOnPost();
            if (EditState) {
              if (global::Borland.Delphi.Units.System.Pos(",", Value) > 0) {
                // Pos is one-based, so Substring(0, Pos - 1) keeps the text before the first
                // comma. For example, "1910,1930" gives Pos 5 and "1910".
                Value = Value.Substring(0, global::Borland.Delphi.Units.System.Pos(",", Value) - 1);
              }
              global::AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("AuditStepViewCommand", Value);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Decides whether a row of the applications grid may be deleted. It returns true unless the
    /// row's "connections" cell holds text and the user declines the warning.
    /// </summary>
    public bool ApplicationMvEndlessDeleteEndlessRow(object Sender, int Row) {
      bool  result = true;
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.FFormData.GetModelWithAddress("applications")));
      global::MvModelUnit.TColMd  Column = ((global::MvModelUnit.TColMd)(Grid.GetModelWithAddress("connections")));
      // Row counts the fixed header rows, so the model index is Row minus FixedRows. For example,
      // Row 3 with one fixed row reads index 2.
      string  tempString = ((global::MvModelUnit.TStrMd)(Column[(Row - this.ApplicationMvEndless.FixedRows)]) )
      .Value;
      if (!(global::Borland.Vcl.Units.SysUtils.Trim(tempString) == "")) {
        // Message 1418 asks a yes/no question. Any answer other than Yes cancels the deletion.
        if ((global::CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1418, "Du håller på att ta bort en applikation som refereras från processidorna. Om du tar bort raden så försvinner applikationen från processerna, är du säker på att du vill fortsätta?", global::CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) != global::CYVEVIAMessagesUnit.TAskMsgResult.amrYes)) {
          result = false;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Opens the clicked rich edit in a modal editor form. Sender is cast to TRichEdit, so this
    /// handler only suits rich edit controls; the same applies to the next handler.
    /// </summary>
    public void AnswerRichEditDblClick(object Sender) {
      global::MvRichEditFormUnit.TMvRichEditForm.CreateModal(global::MvRichEditFormUnit.TMvRichEditForm.ClassRef, ((global::Borland.Vcl.TRichEdit)(Sender)));
    }
    
    public void Evaluation_RichEditDblClick(object Sender) {
      global::MvRichEditFormUnit.TMvRichEditForm.CreateModal(global::MvRichEditFormUnit.TMvRichEditForm.ClassRef, ((global::Borland.Vcl.TRichEdit)(Sender)));
    }
    
    /// <summary>
    /// Keeps the IT-PROCESS navigation item in step with the checkbox. It sets a manual override
    /// only when the checkbox state differs from the item's current documentation visibility; when
    /// they already agree, the item is left untouched.
    /// </summary>
    public void ItControlMvCheckBoxClick(object Sender) {
      global::AuditStorageUnit.TAuditStorageUnit  AuditStorage = ((global::AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit));
      // The item is found by the key "IT-PROCESS" among routine-description models.
      global::MvNavigationTreeUnit.TItemMd  ItProcessItem = AuditStorage.AuditManager.FindTreeItemMd(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.ClassRef, "IT-PROCESS");
      if (this.ItControlMvCheckBox.Checked) {
        if (!global::CountrySpecificBaseUnit.TBaseCountrySpecific.VisibleAmountOfDocumentation(global::CountrySpecificBaseUnit.TBaseCountrySpecific.ClassRef, ItProcessItem)) {
          ItProcessItem.SetVisibleManually(true);
        }
      }
      else if (global::CountrySpecificBaseUnit.TBaseCountrySpecific.VisibleAmountOfDocumentation(global::CountrySpecificBaseUnit.TBaseCountrySpecific.ClassRef, ItProcessItem)) {
            ItProcessItem.SetVisibleManually(false);
          }
    }
    
    /// <summary>
    /// Like ConnectedPostsButtonClick, but for the control grid's "posts-edit" column. The value is
    /// stored as the dialog returns it, with no space after commas and no materiality update.
    /// </summary>
    public void ConnectToPostButton2Click(object Sender) {
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel(this.Control_MvEndless.Address)));
      if ((Grid != null)) {
        if ((Grid.RowCount() > this.Control_MvEndless.Row - 1)) {
          global::MvModelUnit.TColMd  Column = ((global::MvModelUnit.TColMd)(Grid.FindModel("posts-edit", false)));
          global::MvModelUnit.TStrMd  Cell = ((global::MvModelUnit.TStrMd)(Column[this.Control_MvEndless.Row - 1]));
          string  Value = Cell.Value;
          bool  EditState = false;
          if (global::PostConnectionsFormUnit.TPostConnectionsForm.ShowPostConnections(global::PostConnectionsFormUnit.TPostConnectionsForm.ClassRef, this.FAppStorageUnit, ref Value, ref EditState)) {
            Cell.Value = Value;
            if (EditState) {
              // Runs the audit-step command at once and without a post parameter, while the
              // inherent-risk handlers enqueue it with the first post id.
              global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ExecuteCommand("AuditStepViewCommand");
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Edits the account-claim connections of the selected inherent-risk row. The dialog is given
    /// the first post id from that row's "posts-edit" cell.
    /// </summary>
    public void ConnectedAccountClaim_StrMvEditDblClick(object Sender) {
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel(this.InherentRiskWithSRMvEndless.Address)));
      if ((Grid != null)) {
        if ((Grid.RowCount() > this.InherentRiskWithSRMvEndless.Row - 1)) {
          global::MvModelUnit.TColMd  Column = ((global::MvModelUnit.TColMd)(Grid.FindModel("accountclaims-edit", false)));
          global::MvModelUnit.TStrMd  Cell = ((global::MvModelUnit.TStrMd)(Column[this.InherentRiskWithSRMvEndless.Row - 1]));
          string  Value = Cell.Value;
          // Row - 1 + 1 equals the view row, so the cell helper is given the view row, while the
          // column indexer above uses Row - 1.
          string  PostId = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "posts-edit", (this.InherentRiskWithSRMvEndless.Row - 1 + 1));
          // Value is passed by reference and is written back to the cell only when the dialog
          // returns true.
          if (global::AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ShowAccountClaimConnections(global::AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ClassRef, this.FAppStorageUnit, ref Value, this.CurrentRow_FirstPost(PostId))) {
            Cell.Value = Value;
          }
        }
      }
    }
    
    /// <summary>
    /// Same flow as the inherent-risk double-click handler, applied to the current row of the
    /// control grid.
    /// </summary>
    public void AccountClaimBitBtnClick(object Sender) {
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel(this.Control_MvEndless.Address)));
      if ((Grid != null)) {
        if ((Grid.RowCount() > this.Control_MvEndless.Row - 1)) {
          global::MvModelUnit.TColMd  Column = ((global::MvModelUnit.TColMd)(Grid.FindModel("accountclaims-edit", false)));
          global::MvModelUnit.TStrMd  Cell = ((global::MvModelUnit.TStrMd)(Column[this.Control_MvEndless.Row - 1]));
          string  Value = Cell.Value;
          string  PostId = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "posts-edit", (this.Control_MvEndless.Row - 1 + 1));
          if (global::AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ShowAccountClaimConnections(global::AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ClassRef, this.FAppStorageUnit, ref Value, this.CurrentRow_FirstPost(PostId))) {
            Cell.Value = Value;
          }
        }
      }
    }
    
    /// <summary>
    /// Converts the stored account-claim connection text into the short comma list shown in the
    /// edit. The model text itself is not changed.
    /// </summary>
    public string ConnectedAccountClaim_StrMvEditConvertMdTextToUiText(string ModelText) {
      global::AccountClaimConnectionUnit.IAccountClaimConnections  Connections = new global::AccountClaimConnectionUnit.TAccountClaimConnections(this.FAppStorageUnit, ModelText);
      return Connections.MakeShortValueCommaList();
    }
    
    /// <summary>
    /// Edits the "accountclaimconnection-str" cell of the selected inherent-risk row. The dialog is
    /// given the first post id taken from that row's post-connection list.
    /// </summary>
    public void ConnectAccountClaimButtonClick(object Sender) {
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel(this.InherentRiskWithSRMvEndless.Address)));
      if ((Grid != null)) {
        if ((Grid.RowCount() > this.InherentRiskWithSRMvEndless.Row - 1)) {
          global::MvModelUnit.TColMd  Column = ((global::MvModelUnit.TColMd)(Grid.FindModel("accountclaimconnection-str", false)));
          global::MvModelUnit.TStrMd  Cell = ((global::MvModelUnit.TStrMd)(Column[this.InherentRiskWithSRMvEndless.Row - 1]));
          string  Value = Cell.Value;
          string  PostId = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "postconnectionlist-str", (this.InherentRiskWithSRMvEndless.Row - 1 + 1));
          if (global::AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ShowAccountClaimConnections(global::AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ClassRef, this.FAppStorageUnit, ref Value, this.CurrentRow_FirstPost(PostId))) {
            Cell.Value = Value;
          }
        }
      }
    }
    
    /// <summary>
    /// Opens the audit step of the first post connected to the selected inherent-risk row.
    /// </summary>
    public void ConnectToSomethingButtonClick(object Sender) {
      global::MvModelUnit.TGridMd  Grid;
      int  RowIndex;
      global::MvModelUnit.TColMd  Column;
      global::MvModelUnit.TStrMd  Cell;
      string  Value = "";
      Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel(this.InherentRiskWithSRMvEndless.Address)));
      if ((Grid != null)) {
        RowIndex = this.InherentRiskWithSRMvEndless.Row - 1;
        if ((Grid.RowCount() > RowIndex)) {
          Column = ((global::MvModelUnit.TColMd)(Grid.FindModel("postconnectionlist-str", false)));
          Cell = ((global::MvModelUnit.TStrMd)(Column[RowIndex]));
          Value = Cell.Value;
          // Keeps only the text before the first comma, in the same way as in
          // ConnectedPostsButtonClick.
          if (global::Borland.Delphi.Units.System.Pos(",", Value) > 0) {
            Value = Value.Substring(0, global::Borland.Delphi.Units.System.Pos(",", Value) - 1);
          }
        }
      }
      // Runs even when the grid is missing or the row is out of range. In those cases the command
      // is enqueued with an empty string.
      global::AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("AuditStepViewCommand", Value);
    }
    
    /// <summary>
    /// TempClick makes IsDisabledRow recompute the current row instead of returning the cached
    /// answer, because a Yes/No click can change what the model reports.
    /// </summary>
    public void YesMvCheckBox2Click(object Sender) {
      this.TempClick = true;
      string  AnswerStr = "";
      this.IsDisabledRow(this.CustomerKnowledgeMvEndless.Row, ref AnswerStr);
      global::ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.CKAnswerRichEdit, 8, AnswerStr);
    }
    
    /// <summary>
    /// Customer-knowledge counterpart of CompanyMvEndlessSelectCell. Disabled rows cannot be
    /// selected, and the answer goes to CKAnswerRichEdit.
    /// </summary>
    public void CustomerKnowledgeMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect) {
      bool  Disabled;
      string  AnswerStr = "";
      Disabled = this.IsDisabledRow(ARow, ref AnswerStr);
      global::ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.CKAnswerRichEdit, 8, AnswerStr);
      CanSelect = !Disabled;
      this.CustomerKnowledgeMvEndless.Invalidate();
    }
    
    /// <summary>
    /// Reloads the customer-knowledge checklist from the Id-named template after confirmation. The
    /// flag and invalidate handling match UpdateQuestionsSpeedButtonClick.
    /// </summary>
    public void UpdateQuestionsSpeedButton2Click(object Sender) {
      bool  Confirmed = global::AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(@"Är du säker på att du vill uppdatera till senaste version av kundkunskapslista samt ta bort alla bockar och noteringar?", global::Borland.Vcl.TMsgDlgType.mtInformation, new global::Borland.Vcl.TMsgDlgBtn[]{global::Borland.Vcl.TMsgDlgBtn.mbYes, global::Borland.Vcl.TMsgDlgBtn.mbNo}, 0) ==
      global::Borland.Vcl.Units.Controls.mrYes;
      if (Confirmed) {
        this.FUpdateCheckList = true;
        try {
          global::MvModelUnit.TGridMd  Grid;
          Grid = ((global::MvModelUnit.TGridMd)(this.DescriptionModelView.GetModel("checklist")));
          if ( Grid!= null ) {
            Grid.DeleteAllRows();
          }
          global::MvCheckListUnit.TMvCheckListModel.LoadTemplateFile(global::MvCheckListUnit.TMvCheckListModel.ClassRef, this.FFormData.Id + ".xcl", this.FFormData, null);
          this.MvMemo12.SetFocus();
        }
        finally {
          this.FUpdateCheckList = false;
          this.CustomerKnowledgeMvEndless.Invalidate();
        }
      }
    }
    
    /// <summary>
    /// Returns the first entry of a comma-separated post list, parsed by TStringList.CommaText. For
    /// example, "1910,1930" gives "1910", and an empty string gives "".
    /// </summary>
    public string CurrentRow_FirstPost(string Value) {
      string  result = "";
      global::Borland.Vcl.TStringList  PostList = null;
      PostList = new global::Borland.Vcl.TStringList();
      if (!(Value == "")) {
        PostList.CommaText = Value;
        if ((PostList.Count > 0)) {
          result = PostList.get_Strings(0);
        }
      }
      return result;
    }
    
    /// <summary>
    /// Appends a previous-year text to aMemo. It loads the company-description model with the same
    /// Id under "/root/years[1]/" and reads the string model at aAddress. Nothing happens when the
    /// model, the address or the text is missing or empty.
    /// </summary>
    internal void GetLastYearMemoText(global::MvModelViewControlsUnit.TMvMemo aMemo, string aAddress) {
      global::MvModelUnit.TMd  LastYearModel = global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ClassRef, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
      if ((LastYearModel != null)) {
        LastYearModel = LastYearModel.GetModelWithAddress(aAddress);
        string  tstr = default(string);
        if ((LastYearModel != null)) {
          // The model found at aAddress is cast to TStrMd, so the address must name a string
          // model.
          tstr = ((global::MvModelUnit.TStrMd)(LastYearModel))
          .Value;
        }
        else  {
          tstr = "";
        }
        if (!(tstr == "")) {
          // The memo gets focus before its Text is changed. AddTextToMemoText combines the
          // existing text with the previous-year text.
          aMemo.SetFocus();
          aMemo.Text = global::AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, tstr);
        }
      }
    }
    
    /// <summary>
    /// Handler registered in InitGui as the risk panel's OnRiskDialogClosed. It does nothing.
    /// </summary>
    internal void RiskDialogClosed(object Sender) {
    }
    
    /// <summary>
    /// Sets up the frame for the current form model. It binds the view, sizes the top, risk and
    /// description panels, then runs one block per model type to choose the tab, size
    /// MultCompanyPanel and style that tab's grids. InitGui must have set FAppStorageUnit,
    /// FFormData and the subframes first.
    /// </summary>
    internal void Init() {
      // -1 marks that no checklist row index has been recorded yet. The model's IsDisabledRow
      // updates it.
      this.FLastIndex = -1;
      global::AuditStorageUnit.TAuditStorageUnit  AuditStorage = ((global::AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit));
      this.MultCompanyPanel.Visible = false;
      global::MvViewUnit.TView  View = this.DescriptionModelView;
      View.ModelManager = AuditStorage.ModelManager;
      // The base address comes from the form model's own company-description model. Every later
      // GetModel call on the view resolves relative to it.
      View.BaseAddress = this.FFormData.GetCompanyDescriptionModel().GetAddress().GetAsString();
      // TopPanel_Frame.Init returns the height it needs, and MainTopPanel is sized to that height.
      this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.DescriptionModelView.GetModel(""), true);
      this.TopPanel_Frame.Align = global::Borland.Vcl.TAlign.alClient;
      if (global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.UseRiskPanel(global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ClassRef, this.FFormData.Id)) {
        RiskPanel.Visible = true;
        this.RiskPanelFrame.Init(this.FAppStorageUnit, this, DescriptionModelView);
        this.RiskPanel.Height = 63;
        this.RiskPanel.Enabled = true;
      }
      else  {
        // When the risk panel is not used it stays visible but shrinks to 1 pixel and is disabled.
        // It collapses without being hidden.
        this.RiskPanel.Visible = true;
        this.RiskPanel.Height = 1;
        this.RiskPanel.Enabled = false;
      }
      this.RiskPanelFrame.Align = global::Borland.Vcl.TAlign.alClient;
      // Only the summary model shows the form-checklist panel, and only then is that frame
      // initialised with the form's tree item.
      this.FormCheckList_Panel.Visible = this.FFormData is global::MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel;
      if (this.FormCheckList_Panel.Visible) {
        this.FormCheckList_Frame.Init(this.FAppStorageUnit, this.FFormData.ItemMd);
      }
      // The description memo panel gets 180 pixels only when the model has a
      // "descriptiontext-memo"; otherwise it collapses to 1 pixel.
      if ((View.GetModel("descriptiontext-memo") != null)) {
        this.DescriptionMemo_Panel.Enabled = true;
        this.DescriptionMemo_Panel.Height = 180;
      }
      else  {
        this.DescriptionMemo_Panel.Enabled = false;
        this.DescriptionMemo_Panel.Height = 1;
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel) {
        this.PageControl.ActivePage = this.ITPanel_TabSheet;
        this.MultCompanyPanel.Visible = true;
        this.ItEnvironmentsComplexity_Panel.Align = global::Borland.Vcl.TAlign.alTop;
        this.Bottom_ITPanel.Align = global::Borland.Vcl.TAlign.alBottom;
        // MultCompanyPanel and the tab get the combined height of the complexity panel, aligned to
        // the top, and the bottom panel, aligned to the bottom.
        this.MultCompanyPanel.Height = this.Bottom_ITPanel.Height + this.ItEnvironmentsComplexity_Panel.Height;
        this.ITPanel_TabSheet.Height = Bottom_ITPanel.Height + ItEnvironmentsComplexity_Panel.Height;
        global::MvEndlessControlUnit.TMvEndless  CompanyEndless = this.CompanyMvEndless;
        {
          CompanyEndless.Color = global::ColorStyleUnit.TColorStyle.GetMainEndlessColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CompanyEndless.ColorActiveCell = global::ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CompanyEndless.ColorActiveRow = global::ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CompanyEndless.ColorEvenRow = global::ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CompanyEndless.ColorOddRow = global::ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CompanyEndless.FixedColor = global::ColorStyleUnit.TColorStyle.GetEndlessFixedColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          // Grids get the theme colours and an 18-pixel row height. The same settings repeat for
          // each endless grid below.
          CompanyEndless.DefaultRowHeight = 18;
        }
        global::MvEndlessControlUnit.TMvEndless  ApplicationEndless = this.ApplicationMvEndless;
        {
          ApplicationEndless.Color = global::ColorStyleUnit.TColorStyle.GetMainEndlessColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          ApplicationEndless.ColorActiveCell = global::ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          ApplicationEndless.ColorActiveRow = global::ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          ApplicationEndless.ColorEvenRow = global::ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          ApplicationEndless.ColorOddRow = global::ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          ApplicationEndless.FixedColor = global::ColorStyleUnit.TColorStyle.GetEndlessFixedColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          ApplicationEndless.DefaultRowHeight = 18;
        }
        // Fits the applications grid to the width of OperatingSystemMVMemo. ChangeScale repeats
        // this after scaling.
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.ApplicationMvEndless, this.OperatingSystemMVMemo.Width, 0);
        global::MvEndlessControlUnit.TMvEndless  ControlEndless = this.Control_MvEndless;
        ControlEndless.Color = global::ColorStyleUnit.TColorStyle.GetMainEndlessColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        ControlEndless.ColorActiveCell = global::ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        ControlEndless.ColorActiveRow = global::ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        ControlEndless.ColorEvenRow = global::ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        ControlEndless.ColorOddRow = global::ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        ControlEndless.FixedColor = global::ColorStyleUnit.TColorStyle.GetEndlessFixedColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        this.AnswerRichEdit.ReadOnly = true;
        this.AnswerRichEdit.TabStop = false;
        this.AnswerRichEdit.Color = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        // Row 1 is the first row after the fixed header. ReconnectToView(null) rebinds the grid to
        // the view after the setup above.
        this.CompanyMvEndless.Row = 1;
        this.CompanyMvEndless.ReconnectToView(null);
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel) {
        this.PageControl.ActivePage = this.CustomerKnowledge_TabSheet;
        this.MultCompanyPanel.Visible = true;
        this.CustomerKnowledgeComplexity_Panel.Align = global::Borland.Vcl.TAlign.alTop;
        this.Bottom_CustomerKnowledgePanel.Align = global::Borland.Vcl.TAlign.alBottom;
        // The heights here are taken from the IT panels, as in the information-system block.
        this.MultCompanyPanel.Height = this.Bottom_ITPanel.Height + this.ItEnvironmentsComplexity_Panel.Height;
        this.CustomerKnowledge_TabSheet.Height = Bottom_ITPanel.Height + ItEnvironmentsComplexity_Panel.Height;
        global::MvEndlessControlUnit.TMvEndless  CustomerKnowledgeEndless = this.CustomerKnowledgeMvEndless;
        {
          CustomerKnowledgeEndless.Color = global::ColorStyleUnit.TColorStyle.GetMainEndlessColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CustomerKnowledgeEndless.ColorActiveCell = global::ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CustomerKnowledgeEndless.ColorActiveRow = global::ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CustomerKnowledgeEndless.ColorEvenRow = global::ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CustomerKnowledgeEndless.ColorOddRow = global::ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CustomerKnowledgeEndless.FixedColor = global::ColorStyleUnit.TColorStyle.GetEndlessFixedColor(global::ColorStyleUnit.TColorStyle.ClassRef);
          CustomerKnowledgeEndless.DefaultRowHeight = 18;
        }
        this.CKAnswerRichEdit.ReadOnly = true;
        this.CKAnswerRichEdit.TabStop = false;
        this.CKAnswerRichEdit.Color = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        this.CustomerKnowledgeMvEndless.Row = 1;
        this.CustomerKnowledgeMvEndless.ReconnectToView(null);
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel) {
        this.PageControl.ActivePage = this.ErrorPanel_TabSheet;
        // MultCompanyPanel takes the height of Panel3, which holds the errors tab content.
        this.MultCompanyPanel.Height = this.Panel3.Height;
        this.MultCompanyPanel.Visible = true;
        // The three error grids and the control grid are fitted to SmallCompanyMemo's width, so
        // their right edges line up.
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.FinancialReportErrorsMvEndless, this.SmallCompanyMemo.Width, 0);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.OwnerErrorsMvEndless, this.SmallCompanyMemo.Width, 0);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.InherentRiskWithSRMvEndless, this.SmallCompanyMemo.Width, 0);
        this.ConnectAccountClaimButton.Left = 415;
        this.ConnectAccountClaimButton.Width = 145;
        this.ConnectToSomethingButton.Left = 560;
        this.ConnectToSomethingButton.Width = 145;
        // The Left and Width values set here make the last term 415 + 145 - 560 = 0, so
        // ConnectedPostsButton ends where ConnectAccountClaimButton starts. For example, a width
        // of 100 gives Left 315.
        this.ConnectedPostsButton.Left = ConnectAccountClaimButton.Left - ConnectedPostsButton.Width - (ConnectAccountClaimButton.Left + ConnectAccountClaimButton.Width - ConnectToSomethingButton.Left);
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel) {
        this.PageControl.ActivePage = this.Bookkeeping_Text_TabSheet;
        this.MultCompanyPanel.Height = this.Bookkeeping_TextPanel.Height;
        this.MultCompanyPanel.Visible = true;
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel) {
        this.PageControl.ActivePage = this.Evaluation_TabSheet;
        this.MultCompanyPanel.Height = EvaluationPanel.Height;
        this.MultCompanyPanel.Visible = true;
        // Fills the read-only evaluation box with control risks gathered over the group-sorted
        // form list, using font size FFontSizeEvaluation.
        global::RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, global::ReTypes.TRiskTypes.rtControlRisk, global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ClassRef, this.FAppStorageUnit), "", true, "").FillControl(this.FAppStorageUnit, this.Evaluation_RichEdit, this.FFontSizeEvaluation, false, false, true, false, false);
        this.Evaluation_RichEdit.Color = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
        object  TempObject = this.FEvaluationCheckList;
        // FreeAndNil on the temporary sets it to null, so the cast back leaves the field null
        // before a fresh frame is created. Calling Init again therefore does not keep an older
        // frame.
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
        FEvaluationCheckList = TempObject as global::GenericCheckListFrameUnit.TGenericCheckListFrame;
        // The new frame is owned by this frame and parented to Panel6, with a fixed width of 810.
        // Its checklist grid is fitted to the memo width.
        this.FEvaluationCheckList = new global::GenericCheckListFrameUnit.TGenericCheckListFrame(this);
        global::GenericCheckListFrameUnit.TGenericCheckListFrame  EvaluationFrame = this.FEvaluationCheckList;
        EvaluationFrame.Align = global::Borland.Vcl.TAlign.alNone;
        EvaluationFrame.Name = "EvaluationCheckListFrame";
        EvaluationFrame.Parent = this.Panel6;
        EvaluationFrame.Top = 0;
        EvaluationFrame.Left = 0;
        EvaluationFrame.Height = this.EvaluationMvMemo.Height;
        EvaluationFrame.Width = 810;
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, EvaluationFrame.ChecklistMvEndless, this.EvaluationMvMemo.Width, 0);
        // Binds the frame to the view's "evaluation-checklist" model.
        EvaluationFrame.Init(this.FAppStorageUnit, this.DescriptionModelView, false, "evaluation-checklist", false, "");
        // Called with a null sender to apply the saved checkbox state, choosing memo or checklist
        // and setting grid panel row 2's height.
        this.UseEvaluationCheckListMvCheckBoxClick(null);
        object  TempObservation = this.FObservationCheckList;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObservation);
        FObservationCheckList = TempObservation as global::GenericCheckListFrameUnit.TGenericCheckListFrame;
        this.FObservationCheckList = new global::GenericCheckListFrameUnit.TGenericCheckListFrame(this);
        global::GenericCheckListFrameUnit.TGenericCheckListFrame  ObservationFrame = this.FObservationCheckList;
        ObservationFrame.Align = global::Borland.Vcl.TAlign.alNone;
        ObservationFrame.Name = "ObservationCheckListFrame";
        ObservationFrame.Parent = this.Panel8;
        ObservationFrame.Top = 0;
        ObservationFrame.Left = 0;
        ObservationFrame.Height = this.ObservationMvMemo.Height;
        ObservationFrame.Width = 810;
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, ObservationFrame.ChecklistMvEndless, this.ObservationMvMemo.Width, 0);
        // Binds the frame to the view's "observation-checklist" model. The click handler call then
        // sets visibility and grid panel row 4.
        ObservationFrame.Init(this.FAppStorageUnit, this.DescriptionModelView, false, "observation-checklist", false, "");
        this.UseObservationCheckListMvCheckBoxClick(null);
      }
      else  {
        // For every other model type both checklist frames are freed and left null. The rest of
        // the code checks for this null before touching them.
        object  TempEvaluation = FEvaluationCheckList;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempEvaluation);
        FEvaluationCheckList = TempEvaluation as global::GenericCheckListFrameUnit.TGenericCheckListFrame;
        object  TempObservation = FObservationCheckList;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObservation);
        FObservationCheckList = TempObservation as global::GenericCheckListFrameUnit.TGenericCheckListFrame;
      }
      if ( this.FFormData is global::MvCompanyDescriptionUnit.TBusinessDescriptionModel) {
        this.PageControl.ActivePage = this.Company_TabSheet;
        this.MultCompanyPanel.Height = this.CompanyPanel.Height;
        this.MultCompanyPanel.Visible = true;
      }
      if ( this.FFormData is global::MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel) {
        this.PageControl.ActivePage = this.OwnerManagement_TabSheet;
        this.MultCompanyPanel.Height = this.OwnerManagementPanel.Height;
        this.MultCompanyPanel.Visible = true;
      }
      // The control grid is fitted for every model type, not only on the errors tab.
      global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.Control_MvEndless, this.SmallCompanyMemo.Width, 0);
      // When the file is shared, the applications grid and the IT-control checkbox are enabled
      // according to IsItSystemApplicationsListLocked, and a disabled grid is painted in the
      // disabled colour throughout.
      if ( AuditStorage.AuditManager.AccessManager.FileShared()) {
        this.ApplicationMvEndless.Enabled = global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.IsItSystemApplicationsListLocked(global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ClassRef, this.FAppStorageUnit);
        this.ItControlMvCheckBox.Enabled = this.ApplicationMvEndless.Enabled;
        if (!this.ApplicationMvEndless.Enabled) {
          global::MvEndlessControlUnit.TMvEndless  LockedEndless = this.ApplicationMvEndless;
          {
            LockedEndless.ColorActiveCell = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
            LockedEndless.ColorActiveRow = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
            LockedEndless.ColorEvenRow = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
            LockedEndless.ColorOddRow = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.ClassRef);
            LockedEndless.DefaultRowHeight = 18;
          }
        }
      }
      else  {
        this.ItControlMvCheckBox.Enabled = true;
      }
      global::MvNavigationTreeUnit.TItemMd  ItProcessItem = AuditStorage.AuditManager.FindTreeItemMd(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.ClassRef, "IT-PROCESS");
      // A manual Off, or Default with the item not visible, unticks the box. A manual On, or
      // Default with the item visible, ticks it. Because && binds tighter than ||, each Default
      // case is tested together with its visibility check.
      if (ItProcessItem.ManuallyChecked == global::MvNavigationTreeUnit.TVisible.vsOff || ItProcessItem.ManuallyChecked == global::MvNavigationTreeUnit.TVisible.vsDefault && !ItProcessItem.GetVisible(this.FAppStorageUnit)) {
        this.ItControlMvCheckBox.Checked = false;
      }
      else  if (ItProcessItem.ManuallyChecked == global::MvNavigationTreeUnit.TVisible.vsOn || ItProcessItem.ManuallyChecked == global::MvNavigationTreeUnit.TVisible.vsDefault && ItProcessItem.GetVisible(this.FAppStorageUnit))
        {
          this.ItControlMvCheckBox.Checked = true;
        }
      // Sends a vertical-scroll message with SB_TOP to both containers, so the form opens scrolled
      // to the top.
      global::Borland.Vcl.Units.Windows.SendMessage(this.MultCompanyPanel.Handle, 0x115, new global::System.IntPtr(global::Borland.Vcl.Units.Windows.SB_TOP), global::System.IntPtr.Zero);
      global::Borland.Vcl.Units.Windows.SendMessage(this.BottomScrollBox.Handle, 0x115, new global::System.IntPtr(global::Borland.Vcl.Units.Windows.SB_TOP), global::System.IntPtr.Zero);
    }
    
    /// <summary>
    /// Applies theme colours to the panels and error grids. It then sets the captions of each
    /// triple of output checkboxes and shows the third box of each triple only when TCompData
    /// reports that it should be shown.
    /// </summary>
    internal void InitVisual() {
      this.MainTopPanel.Color = global::ColorStyleUnit.TColorStyle.GetTopPanelColor(global::ColorStyleUnit.TColorStyle.ClassRef);
      this.BottomScrollBox.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.ClassRef);
      this.DescriptionTextMvMemo.Color = global::ColorStyleUnit.TColorStyle.GetMemoColor(global::ColorStyleUnit.TColorStyle.ClassRef);
      this.MultCompanyPanel.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.ClassRef);
      this.Panel3.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.ClassRef);
      this.EvaluationPanel.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.ClassRef);
      global::ColorStyleUnit.TColorStyle.InitEndless(global::ColorStyleUnit.TColorStyle.ClassRef, this.FinancialReportErrorsMvEndless);
      global::ColorStyleUnit.TColorStyle.InitEndless(global::ColorStyleUnit.TColorStyle.ClassRef, this.OwnerErrorsMvEndless);
      global::ColorStyleUnit.TColorStyle.InitEndless(global::ColorStyleUnit.TColorStyle.ClassRef, this.InherentRiskWithSRMvEndless);
      // SetCbCaption gets each triple of checkboxes in a fixed order. The third box is the one
      // whose visibility is set right after, and the same pattern repeats for every triple below.
      global::CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
      this.AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox17, this.MvCheckBox18, this.MvCheckBox59);
      this.MvCheckBox59.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox36, this.MvCheckBox35, this.MvCheckBox58);
      this.MvCheckBox58.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox4, this.MvCheckBox9, this.MvCheckBox57);
      this.MvCheckBox57.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox21, this.MvCheckBox22, this.MvCheckBox56);
      this.MvCheckBox56.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox23, this.MvCheckBox24, this.MvCheckBox55);
      this.MvCheckBox55.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox25, this.MvCheckBox26, this.MvCheckBox54);
      this.MvCheckBox54.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox27, this.MvCheckBox28, this.MvCheckBox53);
      this.MvCheckBox53.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox29, this.MvCheckBox30, this.MvCheckBox52);
      this.MvCheckBox52.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox31, this.MvCheckBox32, this.MvCheckBox51);
      this.MvCheckBox51.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox33, this.MvCheckBox34, this.MvCheckBox50);
      this.MvCheckBox50.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox8, this.MvCheckBox12, this.MvCheckBox49);
      this.MvCheckBox49.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox6, this.MvCheckBox14, this.MvCheckBox48);
      this.MvCheckBox48.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox7, this.MvCheckBox13, this.MvCheckBox47);
      this.MvCheckBox47.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox1, this.MvCheckBox10, this.MvCheckBox45);
      this.MvCheckBox45.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox2, this.MvCheckBox11, this.MvCheckBox46);
      this.MvCheckBox46.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox5, this.MvCheckBox15, this.MvCheckBox43);
      this.MvCheckBox43.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox3, this.MvCheckBox16, this.MvCheckBox44);
      this.MvCheckBox44.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox40, this.MvCheckBox41, this.MvCheckBox37);
      this.MvCheckBox37.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox39, this.MvCheckBox42, this.MvCheckBox38);
      this.MvCheckBox38.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
    }
    
    /// <summary>
    /// Reports whether a checklist row is disabled and returns its answer text through AnswerStr.
    /// It returns true, meaning disabled, unless the model is of a recognised type and its
    /// "checklist" grid has the row count that type expects.
    /// </summary>
    internal bool IsDisabledRow(int ARow, ref string AnswerStr) {
      bool  result = true;
      int  OldLastIndex = default(int);
      // The information-system logic applies only when the checklist has exactly 7 rows. With any
      // other count every row counts as disabled and AnswerStr is left unchanged.
      if ( (this.FFormData is global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel) && ((this.DescriptionModelView.GetModel("checklist") as global::MvModelUnit.TGridMd).RowCount() == 7) ) {
          OldLastIndex = this.FLastIndex;
          // The model decides, and may update FLastIndex through the reference.
          result = global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.IsDisabledRow(global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this.FFormData) as global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv, this.FAppStorageUnit, ARow, ref AnswerStr, ref this.FLastIndex);
          if (this.FLastIndex != OldLastIndex) {
            // A changed FLastIndex makes the grid repaint, so rows whose disabled state depends on
            // it are redrawn.
            this.CompanyMvEndless.Invalidate();
          }
        }
      else  if ( (this.FFormData is global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel) && ((this.DescriptionModelView.GetModel("checklist") as global::MvModelUnit.TGridMd).RowCount() == 19) ) {
              // The result is recomputed after a click or when a different row is asked. Repeated
              // requests for the same row, such as the draw handler painting each column, reuse
              // the cached answer.
              if ( this.TempClick || ARow != this.TempARow ) {
                OldLastIndex = this.FLastIndex;
                result = global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.IsDisabledRow(global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this.FFormData) as global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.ja, this.FAppStorageUnit, ARow, ref AnswerStr, ref this.FLastIndex);
                if (this.FLastIndex != OldLastIndex) {
                  this.CustomerKnowledgeMvEndless.Invalidate();
                }
                // Refreshes the cache and clears TempClick, so the next request for the same row
                // is served from the cache.
                this.TempARow = ARow;
                this.TempAnswerStr = AnswerStr;
                this.TempTime = global::Borland.Vcl.Units.SysUtils.Now();
                this.TempClick = false;
                this.TempResult = result;
              }
              else  {
                AnswerStr = this.TempAnswerStr;
                result = this.TempResult;
              }
            }
      return result;
    }
    
    /// <summary>
    /// Marks every post listed in the selected inherent-risk row's post connections as high
    /// materiality and high risk. It does nothing when the grid is missing or no row is selected.
    /// </summary>
    internal void UpdateMaterialityOnPost() {
      global::Borland.Vcl.TStringList  PostList = new global::Borland.Vcl.TStringList();
      // The grid is read from the form model at "inherentrisk-grid", not through the view address
      // that the buttons use.
      global::MvModelUnit.TGridMd  Grid = ((global::MvModelUnit.TGridMd)(this.FFormData.GetModelWithAddress("inherentrisk-grid")));
      string  s = default(string);
      int  Row = this.InherentRiskWithSRMvEndless.Row;
      if (Row > 0) {
        if ((Grid != null)) {
          // The view row is passed straight to the cell helper. CommaText then splits the stored
          // list into single post ids.
          s = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "postconnectionlist-str", Row);
          PostList.CommaText = s;
          for (int ix = 0; ix < PostList.Count; ix++) {
            this.MarkPostAsHighRisk(PostList.get_Strings(ix));
          }
        }
      }
    }
    
    /// <summary>
    /// Scans every post in audit post list 1. Each post whose Id matches exactly gets high
    /// materiality, obligatory substantive testing and high inherent risk, and each of its account
    /// claims gets high inherent risk too. The loop does not stop at the first match.
    /// </summary>
    private void MarkPostAsHighRisk(string PostId) {
      global::MvModelUnit.TMd  AuditPostList = global::MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(this.FAppStorageUnit, 1);
      for (int PostIndex = 0; PostIndex < AuditPostList.ModelCount(); PostIndex++) {
        global::MvAuditStepModelsUnit.TPostMd  Post = ((global::MvAuditStepModelsUnit.TPostMd)(AuditPostList.GetModel(PostIndex)));
        if (Post.Id == PostId) {
          Post.Materiality = global::MvAuditStepModelsUnit.TMateriality.mtHigh;
          Post.SubstantiveTesting = global::MvAuditStepModelsUnit.TSubstantiveTesting.stObligatory;
          Post.InherentRisk = global::MvAuditStepModelsUnit.TInherentRisk.irHigh;
          for (int ClaimIndex = 0; ClaimIndex < Post.AccountClaimList.Count; ClaimIndex++) {
            Post.AccountClaimList[ClaimIndex].InherentRisk = global::MvAuditStepModelsUnit.TInherentRisk.irHigh;
          }
        }
      }
    }
    
    /// <summary>
    /// Subscribed to the application's OnIdle event in the constructor. It does nothing.
    /// </summary>
    internal void ApplicationEventsIdle(object Sender, ref bool Done) {
    }
    
    /// <summary>
    /// Extends the VCL scaling. Rich text is saved before base scaling and reloaded afterwards,
    /// grid panel row heights are multiplied by M / D, and the endless grids of the active model
    /// are re-fitted.
    /// </summary>
    protected internal override void ChangeScale(int M, int D) {
      // For example, M = 144 and D = 96 give a ratio of 1.5.
      this.FScaleRatio = M / (double)(D);
      int  NewWidthAnswer = default(int);
      int  OldWidthAnswer = default(int);
      // The RTF content is saved to streams before base.ChangeScale and reloaded after it, so the
      // formatted text survives the font scaling.
      global::Borland.Vcl.TStream  AnswerStream = global::ScaleUtilsUnit.TScaleUtils.SaveTempRtf(global::ScaleUtilsUnit.TScaleUtils.ClassRef, this.AnswerRichEdit);
      global::Borland.Vcl.TStream  EvaluationStream = global::ScaleUtilsUnit.TScaleUtils.SaveTempRtf(global::ScaleUtilsUnit.TScaleUtils.ClassRef, this.Evaluation_RichEdit);
      // The gap between the grid's right edge and the answer box is measured before scaling,
      // because the new width is computed from the scaled gap.
      OldWidthAnswer = this.AnswerRichEdit.Left - (this.CompanyMvEndless.Left + this.CompanyMvEndless.Width);
      base.ChangeScale(M, D);
      for (int RowIndex = 0; RowIndex < this.GridPanel.RowCollection.Count; RowIndex++) {
        // Each row value is scaled and rounded. For example, 130 at ratio 1.5 becomes 195. The
        // checked cast throws on overflow.
        this.GridPanel.RowCollection.get_Items(RowIndex).Value = checked((long)global::System.Math.Round(this.FScaleRatio * this.GridPanel.RowCollection.get_Items(RowIndex).Value));
      }
      global::ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(global::ScaleUtilsUnit.TScaleUtils.ClassRef, this.AnswerRichEdit, AnswerStream);
      global::ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(global::ScaleUtilsUnit.TScaleUtils.ClassRef, this.Evaluation_RichEdit, EvaluationStream);
      if (this.FFormData is global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel) {
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.ApplicationMvEndless, this.OperatingSystemMVMemo.Width, 0);
        // The gap is scaled, but never below round(4 * ratio). For example, ratio 1.5, an old gap
        // of 2, Left 500 and a grid left of 10 give max(6, 3) = 6 and a width of 484.
        NewWidthAnswer = (int)(this.AnswerRichEdit.Left - global::Borland.Vcl.Units.Math.Max(checked((long)global::System.Math.Round(4 * this.FScaleRatio)), checked((long)global::System.Math.Round(OldWidthAnswer * this.FScaleRatio))) - this.CompanyMvEndless.Left);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.CompanyMvEndless, NewWidthAnswer, 1);
        global::ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(global::ScaleUtilsUnit.TScaleUtils.ClassRef, this.UpdateQuestionsSpeedButton);
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel) {
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.ApplicationMvEndless, this.OperatingSystemMVMemo.Width, 0);
        NewWidthAnswer = (int)(this.AnswerRichEdit.Left - global::Borland.Vcl.Units.Math.Max(checked((long)global::System.Math.Round(4 * this.FScaleRatio)), checked((long)global::System.Math.Round(OldWidthAnswer * this.FScaleRatio))) - this.CompanyMvEndless.Left);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.CompanyMvEndless, NewWidthAnswer, 1);
        global::ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(global::ScaleUtilsUnit.TScaleUtils.ClassRef, this.UpdateQuestionsSpeedButton);
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel) {
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.FinancialReportErrorsMvEndless, this.SmallCompanyMemo.Width, 0);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.OwnerErrorsMvEndless, this.SmallCompanyMemo.Width, 0);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.InherentRiskWithSRMvEndless, this.SmallCompanyMemo.Width, 0);
      }
      if (this.FFormData is global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel) {
        // The IT-environment model is the only one for which both checklist frames are created, so
        // their grids are re-fitted only here.
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.FEvaluationCheckList.ChecklistMvEndless, this.EvaluationMvMemo.Width, 0);
        global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.FObservationCheckList.ChecklistMvEndless, this.ObservationMvMemo.Width, 0);
      }
      // The control grid is re-fitted for every model type, as it is in Init.
      global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.ClassRef, this.Control_MvEndless, this.SmallCompanyMemo.Width, 0);
    }
    
    /// <summary>
    /// Entry point used by the audit view host. It stores the storage unit and the model, resets
    /// state, creates the top, risk and form-checklist frames, then runs Init and InitVisual, which
    /// both depend on these frames.
    /// </summary>
    public void InitGui(global::Borland.Vcl.TWinControl ParentGui, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditFormMdUnit.TAuditFormMd AuditFormMd) {
      this.FAppStorageUnit = AppStorageUnit;
      // The form model is cast to the company-description model. A form of any other type fails
      // here.
      this.FFormData = ((global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel)(AuditFormMd));
      this.FUpdateCheckList = false;
      this.FEvaluationCheckList = null;
      this.FObservationCheckList = null;
      this.FFontSizeEvaluation = 8;
      this.TopPanel_Frame = new global::TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
      this.RiskPanelFrame = new global::RiskPanelFrameUnit.TRiskPanel_Frame(this);
      // The risk frame takes the placeholder panel's bounds before it is parented to that panel.
      this.RiskPanelFrame.BoundsRect = this.RiskPanel.BoundsRect;
      this.RiskPanelFrame.Parent = this.RiskPanel;
      this.RiskPanelFrame.Visible = true;
      this.RiskPanelFrame.set_OnRiskDialogClosed(new global::RiskPanelFrameUnit.TRiskDialogClosedEvent(this.RiskDialogClosed));
      this.FormCheckList_Frame = new global::FormCheckListFrameUnit.TFormCheckList_Frame(this.FormCheckList_Panel);
      // With the Norwegian local language, hints are turned on for these memos and the control
      // grid. AnsiSameText compares without regard to case.
      if (global::Borland.Vcl.Units.SysUtils.AnsiSameText(global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR")) {
        this.Description_MvMemo.ShowHint = true;
        this.ConclusionMemo.ShowHint = true;
        this.MvMemo10.ShowHint = true;
        this.MvMemo11.ShowHint = true;
        this.MvMemo3.ShowHint = true;
        this.MvMemo5.ShowHint = true;
        this.MvMemo8.ShowHint = true;
        this.MvMemo9.ShowHint = true;
        this.FiscalMvMemo.ShowHint = true;
        this.ChargeMvMemo.ShowHint = true;
        this.AuditMVMemo.ShowHint = true;
        this.MvMemo4.ShowHint = true;
        this.SummaryMemo.ShowHint = true;
        this.Control_MvEndless.ShowHint = true;
      }
      this.Init();
      this.InitVisual();
      // The cache is cleared after Init. A TempARow of -1 never equals a real row, so the next
      // customer-knowledge lookup is recomputed.
      this.TempARow = -1;
      this.TempAnswerStr = "";
      this.TempTime = default(global::Borland.Delphi.TDateTime);
    }
    
    public void DoneGui() {
    }
    
    /// <summary>
    /// Returns the help id for the current form. The country-specific handler is tried first;
    /// otherwise the id is chosen by the model's exact class. Business and owner-management forms
    /// share the summary id, and any other class gets "FTGB".
    /// </summary>
    public string GetHelpId() {
      string  HelpId;
      if (((global::AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).CountrySpecific.GetFormHelpId(this.FFormData, this.GetType().Name, 0, out HelpId)) {
        // Comparing ClassType for equality matches only the exact class, so a subclass of one of
        // these models falls through to the final id.
        return HelpId;
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.ClassRef)) {
        return "SummaryCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TMvKeyRatioModel.ClassRef)) {
        return "KeyRatioCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ClassRef)) {
        return "MaterialityNumberCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.ClassRef)) {
        return "InregularityAndErrorsCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ClassRef)) {
        return "ItEnvirotmentCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.ClassRef)) {
        return "InformationSystemCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ClassRef)) {
        return "BookkeepingPrinciplesCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TBusinessDescriptionModel.ClassRef)) {
        return "SummaryCompanyDescription_MONITOR";
      }
      else if (object.Equals(this.FFormData.ClassType(), global::MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.ClassRef)) {
        return "SummaryCompanyDescription_MONITOR";
      }
      else {
        return "FTGB";
      }
    }
    
    /// <summary>
    /// Disposed_ makes repeated calls do nothing. ApplicationEvents is freed before base
    /// destruction, so its idle handler no longer points at a frame being torn down.
    /// </summary>
    public override void Destroy() {
      if ((!this.Disposed_)) {
        object  TempObject = this.ApplicationEvents;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
        this.ApplicationEvents = TempObject as global::CSharpApplicationEventsUnit.TCSharpApplicationEvents;
        base.Destroy();
        this.Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Sets the scale ratio to 1.0 and subscribes the idle handler before any GUI setup. InitGui
    /// performs the rest of the initialisation.
    /// </summary>
    public TMvCompanyDescriptionFrame(global::System.ComponentModel.Component AOwner) : base(AOwner) {
      this.FScaleRatio = 1.0;
      this.ApplicationEvents = new global::CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
      this.ApplicationEvents.OnIdle += this.ApplicationEventsIdle;
    }
    
    /// <summary>
    /// Forces the class constructor of the unit's MvCompanyDescriptionViewUnit class to run before
    /// this frame type is first used.
    /// </summary>
    static TMvCompanyDescriptionFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvCompanyDescriptionViewUnit.Units.MvCompanyDescriptionViewUnit).TypeHandle);
    }
  }
}
