/*
 * Builds and lays out a modal dialog that reports the result of reading a SIE model: company and
 * period details, journal and ledger entry checks, and the reader's messages sorted into
 * high-importance errors, low-importance errors and information. The main constructor does all of
 * the work at creation time. It reads counts and an allowed-to-use verdict from the messages
 * object, picks captions from the SieStringsUnit resource strings, chooses icons by colour depth,
 * fills the detail labels from the model's last financial year, and then resizes the form into a
 * compact dialog. The event handlers react to later user actions: help, OK, the extended-view
 * toggle and the worst-case image. They share the fields that the constructor sets.
 */
using System;
using Borland.Vcl;

namespace SieReaderResultFormUnit
{
 /// <summary>
 /// Dialog form class. Its published component fields are placed on the form, and the constructor
 /// positions, fills, shows and hides them. The private-style F fields hold state that the
 /// constructor computes and the event handlers read afterwards.
 /// </summary>
 [Borland.Delphi.TUnitNameAttribute("SieReaderResultFormUnit")]
public class TSieReaderResultForm : Borland.Vcl.TForm
{
 /// <summary>
 /// The OK button takes focus when the form is shown. The constructor may move it left into the
 /// Cancel or Help button's slot when those are hidden.
 /// </summary>
 public Borland.Vcl.TButton OKButton;
 public Borland.Vcl.TButton CancelButton;
 public Borland.Vcl.TButton HelpButton;
 public Borland.Vcl.TLabel InfoTextLabel;
 public Borland.Vcl.TButton ExtendedInformationButton;
 public Borland.Vcl.TLabel XCompanyNameLabel;
 public Borland.Vcl.TLabel XOrganizationNumberLabel;
 public Borland.Vcl.TLabel XPeriodLabel;
 public Borland.Vcl.TLabel XJournalEntryCountLabel;
 public Borland.Vcl.TLabel XDoubleJournalEntryIdLabel;
 public Borland.Vcl.TLabel XMissingJournalEntryIdLabel;
 public Borland.Vcl.TLabel XLedgerEntryCountLabel;
 /// <summary>
 /// The value labels (CompanyNameLabel through LedgerEntryCountLabel) pair with the X-prefixed
 /// caption labels above. The constructor aligns every value label to one left edge, computed from
 /// the widest X label.
 /// </summary>
 public Borland.Vcl.TLabel CompanyNameLabel;
 public Borland.Vcl.TLabel OrganizationNumberLabel;
 public Borland.Vcl.TLabel PeriodLabel;
 public Borland.Vcl.TLabel JournalEntryCountLabel;
 public Borland.Vcl.TLabel DoubleJournalEntryIdLabel;
 public Borland.Vcl.TLabel MissingJournalEntryIdLabel;
 public Borland.Vcl.TLabel LedgerEntryCountLabel;
 public Borland.Vcl.TPageControl MessagesPageControl;
 public Borland.Vcl.TTabSheet HighImportanceErrorsTabSheet;
 public Borland.Vcl.TTabSheet LowImportanceErrorsTabSheet;
 public Borland.Vcl.TTabSheet InformationTabSheet;
 public Borland.Vcl.TListView HighImportanceErrorsListView;
 public Borland.Vcl.TListView LowImportanceErrorsListView;
 public Borland.Vcl.TListView InformationListView;
 /// <summary>
 /// Shows one large icon from ImageListLargeImages that reflects the most severe message category.
 /// Its hint is switched on only after the user clicks it.
 /// </summary>
 public Borland.Vcl.TImage WorstCaseImage;
 public LabeledLine.TLabeledLine SummaryLabeledLine;
 public LabeledLine.TLabeledLine BasicInformationLabeledLine;
 public LabeledLine.TLabeledLine ValidationLabeledLine;
 public LabeledLine.TLabeledLine ErrorsAndInformationLabeledLine;
 public Borland.Vcl.TPanel EmbeddedHelpPanel;
 public Borland.Vcl.TLabel HeaderLabel;
 public Borland.Vcl.TLabel EmbeddedHelpLabel;
 public Borland.Vcl.TImage EmbeddedHelpImage;
 public Borland.Vcl.TBevel EmbeddedHelpBevel;
 public Borland.Vcl.TBevel BottomButtonsBevel;
 /// <summary>
 /// Image lists. ImageListMainImages supplies the help image and the form icon at indexes 0 to 3.
 /// ImageListLargeImages supplies the worst-case icon at indexes 0 to 9. ImageListSmallImages is
 /// attached to the high-importance list only when use is not allowed.
 /// </summary>
 public Borland.Vcl.TImageList ImageListSmallImages;
 public Borland.Vcl.TImageList ImageListLargeImages;
 public Borland.Vcl.TImageList ImageListMainImages;
 public Borland.Vcl.TLabel NoHighImportanceErrorsExistLabel;
 public Borland.Vcl.TLabel NoLowImportanceErrorsExistLabel;
 public Borland.Vcl.TLabel NoInformationExistsLabel;
 /// <summary>
 /// The status bar and the two panels are anchored to the bottom-right corner of the client area by
 /// the constructor. The second panel is offset 12 pixels left and the first 12 pixels up.
 /// </summary>
 public Borland.Vcl.TStatusBar ResizeSymbolStatusBar;
 public Borland.Vcl.TPanel ResizeSymbolPanel;
 public Borland.Vcl.TPanel ResizeSymbolPanel2;
 /// <summary>
 /// Width and height of the form as measured near the end of the constructor's try block, after all
 /// the layout changes made inside it and before the later compaction to 329 or 239 pixels.
 /// </summary>
 internal int FMinFormWidth;
 internal int FMinFormHeight;
 /// <summary>
 /// True while the normal view is active. It starts true in the constructor and
 /// ExtendedInformationButtonClick flips it.
 /// </summary>
 internal bool FNormalNotExtendedView;
 /// <summary>
 /// Set from the srsDoNotTryToUseAsMuchInformationAsPossible option. When true, it replaces the
 /// embedded-help and info texts and removes the Cancel button.
 /// </summary>
 internal bool FNotImmediatelyAfterFileReading;
 /// <summary>
 /// Set from the srsDoNotShowValidation option. At the very end of the constructor it hides the
 /// validation section and shrinks the form to 239 pixels.
 /// </summary>
 internal bool FDoNotShowValidation;
 /// <summary>
 /// Verdict from ASieReaderMessages.IsAllowedToUse(). It drives the info texts, the Cancel button,
 /// the worst-case icon index 0, the list view icons and the result that OKButtonClick reports.
 /// </summary>
 internal bool FIsAllowedToUse;
 /// <summary>
 /// When false, or when the Windows-1252 option is set, the alternate image indexes are used for
 /// the tab sheets, the help image, the form icon and the worst-case icon.
 /// </summary>
 internal bool FIsAtLeastHighColorUsed;
 /// <summary>
 /// Help topic passed to the constructor. A null or empty value hides the Help button and makes
 /// FormKeyDown ignore the help key.
 /// </summary>
 internal string FHelpTopicId;
/// <summary>
/// Show handler. The embedded help panel stops taking its parent's background so it paints its own
/// colour, and keyboard focus starts on OK so Enter confirms the dialog.
/// </summary>
public void FormShow(object Sender)
{
 EmbeddedHelpPanel.ParentBackground = false;
 this.OKButton.SetFocus();
}

/// <summary>
/// Destroy handler. It pumps the application's pending window messages once while the form is being
/// destroyed.
/// </summary>
public void FormDestroy(object Sender)
{
 Borland.Vcl.Units.Forms.Application.ProcessMessages();
}

public void FormConstrainedResize(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
{
}

/// <summary>
/// Key handler. Key 112 is the Windows virtual-key code for F1. It opens help only when no Shift,
/// Ctrl or Alt state is present and a help topic exists, so the key does nothing when the Help
/// button was hidden for lack of a topic.
/// </summary>
public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
{
                if (Key==112 && Shift==0 && !string.IsNullOrEmpty(this.FHelpTopicId))
                {
                        this.HelpButtonClick(Sender);
                }
        }
        /// <summary>
        /// When use is not allowed, the modal result is forced to mrCancel. The caller then sees
        /// Cancel even though OK was pressed. When use is allowed, the button's own modal result
        /// stands.
        /// </summary>
        public void OKButtonClick(object Sender)
        {
                if (this.FIsAllowedToUse==false)
                {
                        this.ModalResult = Borland.Vcl.TModalResult.mrCancel;
                }
        }
        /// <summary>
        /// Passes the stored topic id to the help system. The F1 key path calls this too, but only
        /// after checking that the topic is not empty.
        /// </summary>
        public void HelpButtonClick(object Sender)
        {
                HelpSystemUnit.THelpSystem.ShowHelp(this.FHelpTopicId);
        }
        /// <summary>
        /// Flips the view flag and sets the button caption to match the new state. After the first
        /// click from the initial normal view, the flag is false and the extended-view caption is
        /// shown. A second click restores the normal-view caption.
        /// </summary>
        public void ExtendedInformationButtonClick(object Sender)
        {
                this.FNormalNotExtendedView = this.FNormalNotExtendedView==false;
                if (this.FNormalNotExtendedView==true)
                {
                        this.ExtendedInformationButton.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ExtendedInformationButtonCaptionNormalViewStr");
                }
                else
                {
                        this.ExtendedInformationButton.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ExtendedInformationButtonCaptionExtendedViewStr");
                }
        }
        /// <summary>
        /// The hint is not enabled by the constructor, so hovering shows nothing until the image
        /// has been clicked once.
        /// </summary>
        public void WorstCaseImageClick(object Sender)
        {
                this.WorstCaseImage.ShowHint = true;
        }
        /// <summary>
        /// Main constructor. It fills the whole dialog from the model and the messages while the
        /// screen cursor shows an hourglass. It shows a wait form when there are 1000 or more
        /// messages. The options flags select the help button, the validation section, the
        /// text-location column and the Windows-1252 image set. AIcon, when not null, replaces the
        /// default form icon. AEnableExtendedView false hides the extended-view button. The try
        /// block restores the cursor on any exit. The compaction steps after it run only when the
        /// try block completes.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateSieReaderResultForm")]
        public TSieReaderResultForm(System.ComponentModel.Component AOwner, SieModelUnit.TSieModel ASieModel, SieReaderMessagesUnit.TSieReaderMessages ASieReaderMessages, [System.Runtime.InteropServices.In] TSieReaderShowResultOptions ASieReaderShowResultOptions, [System.Runtime.InteropServices.In] TSieMessageSelectionChoice AMessageSelectionChoice, [System.Runtime.InteropServices.In] string AHelpTopicId, [System.Runtime.InteropServices.In] bool AEnableExtendedView, [System.Runtime.InteropServices.In] TSieReaderShowResultOptions ASieReaderShowResultOptionsExtendedView, [System.Runtime.InteropServices.In] TSieMessageSelectionChoice AMessageSelectionChoiceExtendedView, Borland.Vcl.TIcon AIcon, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(TCreateOverload.coDefault)] TCreateOverload ACreateOverload) : base(AOwner)
        {
                Borland.Vcl.TIcon TheIcon;
                int MaxLabelWidth;
                SieWaitFormUnit.TSieWaitForm WaitForm;
                Borland.Delphi.TDateTime BeginningDate;
                Borland.Delphi.TDateTime EndDate;
                int HighImportanceAndCriticalErrorCount;
                int LowImportanceErrorCount;
                int InformationCount;
                string AllowedToUseTextString = null;
                int WorstCaseImageIndex;
                SieModelPart2Unit.TFinancialYear FinancialYear = default;
                int JournalCount;
                int JournalEntryCount;
                string UnbalancedJournalEntryString;
                Borland.Vcl.TCursor tcursor;
                // Saves the current cursor so the finally block can restore it, even if one of the
                // steps throws.
                tcursor = Borland.Vcl.Units.Forms.Screen.Cursor;
                Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.TCursor.crHourGlass;
                try
                {
                        // The wait form appears only for large message sets, 1000 or more. Smaller
                        // sets skip it, and WaitForm stays null so the cleanup at the end of the
                        // try block is skipped.
                        if (ASieReaderMessages.MessageCount>=1000 && Borland.Vcl.Units.SysUtils.IntToStr(1000) != "0")
                        {
                                // The wait form gets its message and caption from resource
                                // strings. Its third argument is true when the Windows-1252 option
                                // bit is set.
                                WaitForm = new SieWaitFormUnit.TSieWaitForm(default(System.ComponentModel.Component), Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:PreparesResultPresentationWaitMessageTextStr"), Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:PreparesResultPresentationWaitCaptionTextStr"), (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsWindows1252)>0, true, default);
                                WaitForm.Show();
                                // Refresh paints the wait form immediately, because the rest of
                                // the constructor runs without returning to the message loop.
                                WaitForm.Refresh();
                        }
                        else
                        {
                                WaitForm = default(SieWaitFormUnit.TSieWaitForm);
                        }
                        this.FNormalNotExtendedView = true;
                        // Each option is a bit flag, tested by masking. A non-zero result means
                        // the flag is present.
                        this.FNotImmediatelyAfterFileReading = (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsDoNotTryToUseAsMuchInformationAsPossible)>0;
                        this.FDoNotShowValidation = (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsDoNotShowValidation)>0;
                        this.FIsAllowedToUse = ASieReaderMessages.IsAllowedToUse();
                        this.FIsAtLeastHighColorUsed = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed();
                        // Tabs use image indexes 5 to 7 on low-colour displays or with the
                        // Windows-1252 option. Otherwise they keep the indexes set at design time.
                        if (this.FIsAtLeastHighColorUsed==false || (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsWindows1252)>0)
                        {
                                this.HighImportanceErrorsTabSheet.ImageIndex = 5;
                                this.LowImportanceErrorsTabSheet.ImageIndex = 6;
                                this.InformationTabSheet.ImageIndex = 7;
                        }
                        // One temporary icon object receives the image-list icon, which is then
                        // assigned into the picture and the form icon. The temporary is freed in
                        // the finally block whether or not the assignments succeed.
                        TheIcon = new Borland.Vcl.TIcon();
                        try
                        {
                                // Index 0 is used on high-colour displays without the Windows-1252
                                // option, and index 1 otherwise.
                                this.ImageListMainImages.GetIcon(Borland.Vcl.Units.Math.IfThen(this.FIsAtLeastHighColorUsed==true && (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsWindows1252)==0, 0, 1), TheIcon);
                                this.EmbeddedHelpImage.Picture.Assign(TheIcon);
                                if (AIcon!=null)
                                {
                                        this.Icon = AIcon;
                                }
                                else
                                {
                                        // Without a caller-supplied icon, the form icon comes from
                                        // main image index 2, or index 3 under the same low-colour
                                        // or Windows-1252 rule as above.
                                        this.ImageListMainImages.GetIcon(Borland.Vcl.Units.Math.IfThen(this.FIsAtLeastHighColorUsed==true && (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsWindows1252)==0, 2, 3), TheIcon);
                                        this.Icon = TheIcon;
                                }
                        }
                        finally
                        {
                                TheIcon.Free();
                        }
                        this.FHelpTopicId = AHelpTopicId;
                        // The Help button is hidden when the option bit is absent or there is no
                        // topic id. OK moves into Cancel's slot and Cancel into Help's slot. The
                        // order matters: Cancel's old Left must be read before Cancel is moved.
                        if ((ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsShowHelpButton)==0 || string.IsNullOrEmpty(this.FHelpTopicId))
                        {
                                this.HelpButton.Visible = false;
                                this.OKButton.Left = this.CancelButton.Left;
                                this.CancelButton.Left = this.HelpButton.Left;
                        }
                        this.ExtendedInformationButton.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ExtendedInformationButtonCaptionNormalViewStr");
                        // The three counts are read once here and drive the info text, the
                        // worst-case icon, the tab captions and the initial active tab.
                        HighImportanceAndCriticalErrorCount = ASieReaderMessages.HighImportanceAndCriticalErrorsCount;
                        LowImportanceErrorCount = ASieReaderMessages.LowImportanceErrorsCount;
                        InformationCount = ASieReaderMessages.InformationCount;
                        // Chooses a summary string by the most severe non-empty category. It
                        // distinguishes one from several and adds an AmongOthers variant when less
                        // severe categories are also non-empty. Example: high 0, low 1,
                        // information 2 gives OneLowImportanceErrorExistsAmongOthersStr. All
                        // counts 0 gives NoMessagesAtAllExistsStr.
                        if (this.FIsAllowedToUse==true)
                        {
                                if (HighImportanceAndCriticalErrorCount>1)
                                {
                                        // For high-importance errors, both lower categories count
                                        // as the others.
                                        if (LowImportanceErrorCount!=0 || InformationCount!=0)
                                        {
                                                AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:MultipleHighImportanceErrorsExistAmongOthersStr");
                                        }
                                        else
                                        {
                                                AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:MultipleHighImportanceErrorsExistStr");
                                        }
                                }
                                else
                                {
                                        if (HighImportanceAndCriticalErrorCount==1)
                                        {
                                                if (LowImportanceErrorCount!=0 || InformationCount!=0)
                                                {
                                                        AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:OneHighImportanceErrorExistsAmongOthersStr");
                                                }
                                                else
                                                {
                                                        AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:OneHighImportanceErrorExistsStr");
                                                }
                                        }
                                        else
                                        {
                                                if (LowImportanceErrorCount>1)
                                                {
                                                        // For low-importance errors, only information counts
                                                        // as the others, because high-importance errors are
                                                        // already known to be zero here.
                                                        if (InformationCount!=0)
                                                        {
                                                                AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:MultipleLowImportanceErrorsExistAmongOthersStr");
                                                        }
                                                        else
                                                        {
                                                                AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:MultipleLowImportanceErrorsExistStr");
                                                        }
                                                }
                                                else
                                                {
                                                        if (LowImportanceErrorCount==1)
                                                        {
                                                                if (InformationCount!=0)
                                                                {
                                                                        AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:OneLowImportanceErrorExistsAmongOthersStr");
                                                                }
                                                                else
                                                                {
                                                                        AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:OneLowImportanceErrorExistsStr");
                                                                }
                                                        }
                                                        else
                                                        {
                                                                if (InformationCount>1)
                                                                {
                                                                        AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:MultipleInformationExistsStr");
                                                                }
                                                                else
                                                                {
                                                                        if (InformationCount==1)
                                                                        {
                                                                                AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:OneInformationExistsStr");
                                                                        }
                                                                        else
                                                                        {
                                                                                AllowedToUseTextString = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NoMessagesAtAllExistsStr");
                                                                        }
                                                                }
                                                        }
                                                }
                                        }
                                }
                                this.EmbeddedHelpLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:AllowedToUseEmbeddedHelpLabelTextStr");
                                // When use is allowed, the info label shows the summary line
                                // followed by a line break and the allowed-to-use explanation.
                                this.InfoTextLabel.Caption = AllowedToUseTextString + "\r\n" + Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:AllowedToUseInfoTextStr");
                        }
                        else
                        {
                                this.EmbeddedHelpLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NotAllowedToUseEmbeddedHelpLabelTextStr");
                                this.InfoTextLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NotAllowedToUseInfoTextStr");
                        }
                        // This flag overrides the help text set just above. When use is allowed,
                        // it also trims the info text to the summary line alone. When use is not
                        // allowed, it uses a dedicated not-allowed text instead.
                        if (this.FNotImmediatelyAfterFileReading==true)
                        {
                                this.EmbeddedHelpLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NotImmediatelyAfterFileReadingEmbeddedHelpLabelTextStr");
                                if (this.FIsAllowedToUse==true)
                                {
                                        this.InfoTextLabel.Caption = AllowedToUseTextString;
                                }
                                else
                                {
                                        this.InfoTextLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NotAllowedToUseNotImmediatelyAfterFileReadingInfoTextStr");
                                }
                        }
                        // Cancel is both disabled and hidden, and OK takes its position. If the
                        // Help button was already hidden, Cancel had moved into Help's old slot,
                        // so OK ends up there.
                        if (this.FIsAllowedToUse==false || this.FNotImmediatelyAfterFileReading==true)
                        {
                                this.CancelButton.Enabled = false;
                                this.CancelButton.Visible = false;
                                this.OKButton.Left = this.CancelButton.Left;
                        }
                        // Without a model, every detail label gets the same ResourceString10536Str
                        // text (see the else branch). With a model, the labels are filled from its
                        // company and its last financial year.
                        if (ASieModel!=null)
                        {
                                if (ASieModel.SieCompany!=null)
                                {
                                        this.CompanyNameLabel.Caption = ASieModel.SieCompany.Name;
                                        // A name that is empty or contains only whitespace, after
                                        // Trim, is replaced by the no-company-name text. The
                                        // organization number below gets the same treatment.
                                        if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(this.CompanyNameLabel.Caption)))
                                        {
                                                this.CompanyNameLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NoCompanyNameTextStr");
                                        }
                                        this.OrganizationNumberLabel.Caption = ASieModel.SieCompany.OrganizationalNumber;
                                        if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(this.OrganizationNumberLabel.Caption)))
                                        {
                                                this.OrganizationNumberLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NoValidOrganizationNumberTextStr");
                                        }
                                }
                                else
                                {
                                        this.CompanyNameLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NoCompanyNameTextStr");
                                        this.OrganizationNumberLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NoValidOrganizationNumberTextStr");
                                }
                                FinancialYear = null;
                                // Period and counts are taken only from the last financial year.
                                // An absent or empty collection leaves FinancialYear null, which
                                // the later duplicate-id and missing-id labels also check.
                                if (ASieModel.FinancialYearCollection!=null && ASieModel.FinancialYearCollection.Count!=0)
                                {
                                        FinancialYear = ASieModel.FinancialYearCollection.GetLastFinancialYear();
                                        if (FinancialYear!=null)
                                        {
                                                BeginningDate = FinancialYear.BeginningDate;
                                                EndDate = FinancialYear.EndDate;
                                        }
                                        else
                                        {
                                                // A null last year is treated like zero dates, so
                                                // both ends of the period show the invalid-date
                                                // text.
                                                BeginningDate = 0;
                                                EndDate = 0;
                                        }
                                        // The period is built as "begin - end". Each end shows its
                                        // date through DateToStr, or the invalid-date text when
                                        // that TDateTime is 0.
                                        if (BeginningDate!=0)
                                        {
                                                this.PeriodLabel.Caption = Borland.Vcl.Units.SysUtils.DateToStr( BeginningDate );
                                        }
                                        else
                                        {
                                                this.PeriodLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:AnInvalidDateTextStr");
                                        }
                                        this.PeriodLabel.Caption = this.PeriodLabel.Caption + " - ";
                                        if (EndDate!=0)
                                        {
                                                this.PeriodLabel.Caption = this.PeriodLabel.Caption + Borland.Vcl.Units.SysUtils.DateToStr( EndDate );
                                        }
                                        else
                                        {
                                                this.PeriodLabel.Caption = this.PeriodLabel.Caption + Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:AnInvalidDateTextStr");
                                        }
                                        if (FinancialYear!=null)
                                        {
                                                JournalCount = ASieModel.GetJournalCount(FinancialYear.UniqueId2);
                                        }
                                        else
                                        {
                                                JournalCount = 0;
                                        }
                                        if (FinancialYear!=null)
                                        {
                                                JournalEntryCount = ASieModel.GetJournalEntryCount(FinancialYear.UniqueId2);
                                        }
                                        else
                                        {
                                                JournalEntryCount = 0;
                                        }
                                        // The count is formatted first and then possibly
                                        // overwritten or extended below. A JournalEntryCount of 0
                                        // replaces the whole caption.
                                        this.JournalEntryCountLabel.Caption = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(JournalEntryCount);
                                        // A null FinancialYear always sets JournalEntryCount to 0,
                                        // so the else branch, which dereferences
                                        // FinancialYear.UniqueId2, is reached only with a non-null
                                        // year.
                                        if (JournalEntryCount==0)
                                        {
                                                this.JournalEntryCountLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
                                                this.LedgerEntryCountLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
                                        }
                                        else
                                        {
                                                // Suffix rules. With exactly one journal and one
                                                // entry, the number stands alone. With one journal
                                                // and another entry count, ResourceString10525Str is
                                                // appended. With any other journal count,
                                                // ResourceString10543Str is formatted with that
                                                // journal count, for example 3, and appended.
                                                if (JournalCount==1)
                                                {
                                                        if (JournalEntryCount!=1)
                                                        {
                                                                this.JournalEntryCountLabel.Caption = this.JournalEntryCountLabel.Caption + " " + Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10525Str");
                                                        }
                                                }
                                                else
                                                {
                                                        this.JournalEntryCountLabel.Caption = this.JournalEntryCountLabel.Caption + " " + Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10543Str"), new object[]{SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(JournalCount)});
                                                }
                                                // The unbalanced-entry text from the model is
                                                // appended directly, with no separator added here.
                                                UnbalancedJournalEntryString = ASieModel.GetUnbalancedJournalEntryString(FinancialYear.UniqueId2, true);
                                                this.JournalEntryCountLabel.Caption = this.JournalEntryCountLabel.Caption + UnbalancedJournalEntryString;
                                                // The ledger entry count is shown only on this path.
                                                // When there are no journal entries, the ledger
                                                // label gets ResourceString10524Str as well.
                                                this.LedgerEntryCountLabel.Caption = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(ASieModel.GetLedgerEntryCount(FinancialYear.UniqueId2));
                                        }
                                }
                                else
                                {
                                        this.PeriodLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NoValidPeriodsTextStr");
                                        this.JournalEntryCountLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
                                        this.LedgerEntryCountLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
                                }
                                if (FinancialYear!=null)
                                {
                                        this.DoubleJournalEntryIdLabel.Caption = ASieModel.GetDoubleJournalEntryIdString(FinancialYear.UniqueId2);
                                }
                                else
                                {
                                        this.DoubleJournalEntryIdLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
                                }
                                if (FinancialYear!=null)
                                {
                                        this.MissingJournalEntryIdLabel.Caption = ASieModel.GetMissingJournalEntryIdString(FinancialYear.UniqueId2);
                                }
                                else
                                {
                                        this.MissingJournalEntryIdLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
                                }
                        }
                        else
                        {
                                this.CompanyNameLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                                this.OrganizationNumberLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                                this.PeriodLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                                this.JournalEntryCountLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                                this.DoubleJournalEntryIdLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                                this.MissingJournalEntryIdLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                                this.LedgerEntryCountLabel.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10536Str");
                        }
                        // Worst-case index 0 means not allowed. Indexes 1 to 4 follow the first
                        // non-zero category in the order high, low, information, and 4 means no
                        // messages. Example: allowed, no high errors, 3 low errors gives 2.
                        if (this.FIsAllowedToUse==false)
                        {
                                WorstCaseImageIndex = 0;
                        }
                        else if (HighImportanceAndCriticalErrorCount!=0)
                        {
                                WorstCaseImageIndex = 1;
                        }
                        else if (LowImportanceErrorCount!=0)
                        {
                                WorstCaseImageIndex = 2;
                        }
                        else if (InformationCount!=0)
                        {
                                WorstCaseImageIndex = 3;
                        }
                        else
                        {
                                WorstCaseImageIndex = 4;
                        }
                        TheIcon = new Borland.Vcl.TIcon();
                        try
                        {
                                // The low-colour or Windows-1252 set lies 5 positions further on.
                                // Index 2 becomes 7 there.
                                this.ImageListLargeImages.GetIcon(Borland.Vcl.Units.Math.IfThen(this.FIsAtLeastHighColorUsed==true && (ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsWindows1252)==0, WorstCaseImageIndex, WorstCaseImageIndex+5), TheIcon);
                                this.WorstCaseImage.Picture.Assign(TheIcon);
                        }
                        finally
                        {
                                TheIcon.Free();
                        }
                        this.WorstCaseImage.Hint = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:WorstCaseImageHintStr");
                        // A non-empty category gets a "caption: count" tab title, for example ":
                        // 4" after the caption text. An empty category gets the None caption, and
                        // its list view is swapped for the no-messages label.
                        if (HighImportanceAndCriticalErrorCount!=0)
                        {
                                this.HighImportanceErrorsTabSheet.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:HighImportanceErrorsTabSheetCaptionWithoutCountStr") + ": " + Borland.Vcl.Units.SysUtils.IntToStr(HighImportanceAndCriticalErrorCount);
                        }
                        else
                        {
                                this.HighImportanceErrorsTabSheet.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:HighImportanceErrorsTabSheetCaptionWithoutCountNoneStr");
                                this.HighImportanceErrorsListView.Visible = false;
                                this.NoHighImportanceErrorsExistLabel.Visible = true;
                        }
                        if (LowImportanceErrorCount!=0)
                        {
                                this.LowImportanceErrorsTabSheet.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:LowImportanceErrorsTabSheetCaptionWithoutCountStr") + ": " + Borland.Vcl.Units.SysUtils.IntToStr(LowImportanceErrorCount);
                        }
                        else
                        {
                                this.LowImportanceErrorsTabSheet.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:LowImportanceErrorsTabSheetCaptionWithoutCountNoneStr");
                                this.LowImportanceErrorsListView.Visible = false;
                                this.NoLowImportanceErrorsExistLabel.Visible = true;
                        }
                        if (InformationCount!=0)
                        {
                                this.InformationTabSheet.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:InformationTabSheetCaptionWithoutCountStr") + ": " + Borland.Vcl.Units.SysUtils.IntToStr(InformationCount);
                        }
                        else
                        {
                                this.InformationTabSheet.Caption = Borland.Delphi.Units.System.LoadResString(typeof(global::SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:InformationTabSheetCaptionWithoutCountNoneStr");
                                this.InformationListView.Visible = false;
                                this.NoInformationExistsLabel.Visible = true;
                        }
                        // The first non-empty tab is selected, in the order high, low,
                        // information. When all three are empty, the high-importance tab stays
                        // selected.
                        this.MessagesPageControl.ActivePage = this.HighImportanceErrorsTabSheet;
                        if (HighImportanceAndCriticalErrorCount==0)
                        {
                                if (LowImportanceErrorCount!=0)
                                {
                                        this.MessagesPageControl.ActivePage = this.LowImportanceErrorsTabSheet;
                                }
                                else if (InformationCount!=0)
                                {
                                        this.MessagesPageControl.ActivePage = this.InformationTabSheet;
                                }
                        }
                        // The caption column width is the widest caption label. Company and
                        // organization are always included. The other captions are included only
                        // when visible at this point, which is before FDoNotShowValidation hides
                        // them further down.
                        MaxLabelWidth = Borland.Vcl.Units.Math.Max(this.XCompanyNameLabel.Width, this.XOrganizationNumberLabel.Width);
                        if (this.XPeriodLabel.Visible)
                        {
                                MaxLabelWidth = Borland.Vcl.Units.Math.Max(MaxLabelWidth, this.XPeriodLabel.Width);
                        }
                        if (this.XJournalEntryCountLabel.Visible)
                        {
                                MaxLabelWidth = Borland.Vcl.Units.Math.Max(MaxLabelWidth, this.XJournalEntryCountLabel.Width);
                        }
                        if (this.XDoubleJournalEntryIdLabel.Visible)
                        {
                                MaxLabelWidth = Borland.Vcl.Units.Math.Max(MaxLabelWidth, this.XDoubleJournalEntryIdLabel.Width);
                        }
                        if (this.XMissingJournalEntryIdLabel.Visible)
                        {
                                MaxLabelWidth = Borland.Vcl.Units.Math.Max(MaxLabelWidth, this.XMissingJournalEntryIdLabel.Width);
                        }
                        if (this.XLedgerEntryCountLabel.Visible)
                        {
                                MaxLabelWidth = Borland.Vcl.Units.Math.Max(MaxLabelWidth, this.XLedgerEntryCountLabel.Width);
                        }
                        // Value labels start 8 pixels right of the caption column. The company
                        // label also stretches to 16 pixels short of the client edge. Example:
                        // caption left 16 and widest caption 120 give left 144. With ClientWidth
                        // 500, the width is 340.
                        this.CompanyNameLabel.Left = this.XCompanyNameLabel.Left + MaxLabelWidth + 8;
                        this.CompanyNameLabel.Width = this.ClientWidth - this.CompanyNameLabel.Left - 16;
                        this.OrganizationNumberLabel.Left = this.CompanyNameLabel.Left;
                        this.PeriodLabel.Left = this.CompanyNameLabel.Left;
                        this.JournalEntryCountLabel.Left = this.CompanyNameLabel.Left;
                        this.DoubleJournalEntryIdLabel.Left = this.CompanyNameLabel.Left;
                        this.MissingJournalEntryIdLabel.Left = this.CompanyNameLabel.Left;
                        this.LedgerEntryCountLabel.Left = this.CompanyNameLabel.Left;
                        // Column 0 is collapsed to zero width in every list except the
                        // high-importance list when use is not allowed. That list gets the small
                        // image list instead.
                        if (this.FIsAllowedToUse)
                        {
                                this.HighImportanceErrorsListView.Columns[0].Width = 0;
                        }
                        else
                        {
                                this.HighImportanceErrorsListView.SmallImages = this.ImageListSmallImages;
                        }
                        this.LowImportanceErrorsListView.Columns[0].Width = 0;
                        this.InformationListView.Columns[0].Width = 0;
                        // Column 1 is collapsed in all three lists unless the text-location option
                        // is set.
                        if ((ASieReaderShowResultOptions&TSieReaderShowResultOptions.srsShowTextLocationColumn)==0)
                        {
                                this.HighImportanceErrorsListView.Columns[1].Width = 0;
                                this.LowImportanceErrorsListView.Columns[1].Width = 0;
                                this.InformationListView.Columns[1].Width = 0;
                        }
                        if (AEnableExtendedView==false)
                        {
                                this.ExtendedInformationButton.Visible = false;
                                this.BottomButtonsBevel.Visible = false;
                                // Hiding the extended-view button and its bevel frees 40 pixels,
                                // which the message pages take over.
                                this.MessagesPageControl.Height = this.MessagesPageControl.Height + 40;
                        }
                        this.FMinFormWidth = this.Width;
                        this.FMinFormHeight = this.Height;
                        // FMinFormHeight was just set to Height, so this condition cannot be true
                        // here.
                        if (this.Height<this.FMinFormHeight)
                        {
                                this.FMinFormHeight = this.Height;
                        }
                        // The resize-grip controls are placed by ClientWidth and ClientHeight as
                        // they stand at this point, after the size changes made above.
                        this.ResizeSymbolStatusBar.Left = this.ClientWidth - this.ResizeSymbolStatusBar.Width;
                        this.ResizeSymbolStatusBar.Top = this.ClientHeight - this.ResizeSymbolStatusBar.Height;
                        this.ResizeSymbolPanel.Left = this.ClientWidth - this.ResizeSymbolPanel.Width;
                        this.ResizeSymbolPanel.Top = this.ClientHeight - this.ResizeSymbolPanel.Height - 12;
                        this.ResizeSymbolPanel2.Left = this.ClientWidth - this.ResizeSymbolPanel2.Width - 12;
                        this.ResizeSymbolPanel2.Top = this.ClientHeight - this.ResizeSymbolPanel2.Height;
                        // The wait form is hidden and freed here, at the end of the try block. The
                        // finally block only restores the cursor.
                        if (WaitForm!=null)
                        {
                                WaitForm.Hide();
                                WaitForm.Free();
                        }
                }
                finally
                {
                        // Restores the cursor saved at the start, even when an exception leaves
                        // the try block.
                        Borland.Vcl.Units.Forms.Screen.Cursor = tcursor;
                }
                // Compaction to a basic dialog. Both section lines and every caption and value row
                // move up by 64 pixels. The summary area, the message pages, the extended-view
                // button and the status bar grip are then hidden.
                this.BasicInformationLabeledLine.Top = this.BasicInformationLabeledLine.Top - 64;
                this.ValidationLabeledLine.Top = this.ValidationLabeledLine.Top - 64;
                this.XCompanyNameLabel.Top = this.XCompanyNameLabel.Top - 64;
                this.XOrganizationNumberLabel.Top = this.XOrganizationNumberLabel.Top - 64;
                this.XPeriodLabel.Top = this.XPeriodLabel.Top - 64;
                this.CompanyNameLabel.Top = this.CompanyNameLabel.Top - 64;
                this.OrganizationNumberLabel.Top = this.OrganizationNumberLabel.Top - 64;
                this.PeriodLabel.Top = this.PeriodLabel.Top - 64;
                this.XJournalEntryCountLabel.Top = this.XJournalEntryCountLabel.Top - 64;
                this.XDoubleJournalEntryIdLabel.Top = this.XDoubleJournalEntryIdLabel.Top - 64;
                this.XMissingJournalEntryIdLabel.Top = this.XMissingJournalEntryIdLabel.Top - 64;
                this.XLedgerEntryCountLabel.Top = this.XLedgerEntryCountLabel.Top - 64;
                this.JournalEntryCountLabel.Top = this.JournalEntryCountLabel.Top - 64;
                this.DoubleJournalEntryIdLabel.Top = this.DoubleJournalEntryIdLabel.Top - 64;
                this.MissingJournalEntryIdLabel.Top = this.MissingJournalEntryIdLabel.Top - 64;
                this.LedgerEntryCountLabel.Top = this.LedgerEntryCountLabel.Top - 64;
                this.SummaryLabeledLine.Visible = false;
                this.WorstCaseImage.Visible = false;
                this.InfoTextLabel.Visible = false;
                this.ErrorsAndInformationLabeledLine.Visible = false;
                this.MessagesPageControl.Visible = false;
                this.ExtendedInformationButton.Visible = false;
                this.ResizeSymbolStatusBar.Visible = false;
                this.BottomButtonsBevel.Visible = true;
                // The dialog border style and the fixed height of 329 pixels are applied after all
                // the earlier layout.
                this.BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
                this.Height = 329;
                // On a 480-pixel-high screen, the OK, Cancel and Help buttons are aligned 32
                // pixels above the client bottom whenever OK is not already there.
                if (Borland.Vcl.Units.Forms.Screen.Height==480 && this.OKButton.Top!=this.ClientHeight - 32)
                {
                        this.OKButton.Top = this.ClientHeight - 32;
                        this.CancelButton.Top = this.OKButton.Top;
                        this.HelpButton.Top = this.OKButton.Top;
                }
                // With the validation option, the validation header and its four caption and value
                // rows are hidden, and the height drops further to 239 pixels. This happens after
                // the 329-pixel setting above.
                if (this.FDoNotShowValidation==true)
                {
                        this.ValidationLabeledLine.Visible = false;
                        this.XJournalEntryCountLabel.Visible = false;
                        this.JournalEntryCountLabel.Visible = false;
                        this.XDoubleJournalEntryIdLabel.Visible = false;
                        this.DoubleJournalEntryIdLabel.Visible = false;
                        this.XMissingJournalEntryIdLabel.Visible = false;
                        this.MissingJournalEntryIdLabel.Visible = false;
                        this.XLedgerEntryCountLabel.Visible = false;
                        this.LedgerEntryCountLabel.Visible = false;
                        this.Height = 239;
                }
        }
        /// <summary>
        /// Plain owner-only constructor. It calls the base form constructor and does none of the
        /// filling or layout above, so the F fields keep their default values.
        /// </summary>
        public TSieReaderResultForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        /// <summary>
        /// CreateNew-style constructor. It forwards the owner, the dummy argument and the
        /// form-create mode to the base form and adds nothing of its own.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TSieReaderResultForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__FormCreateMode))] Borland.Vcl.TCustomForm.__FormCreateMode AFormCreateMode) : base(AOwner, Dummy, AFormCreateMode)
        {
        }
        /// <summary>
        /// Single-member enum, coDefault. It is the type of the optional last parameter of the main
        /// constructor, which defaults to coDefault.
        /// </summary>
        public enum TCreateOverload : byte
        {
                coDefault,
        }
        
        /// <summary>
        /// Runs the class constructor of the SieReaderResultFormUnit unit type before this form
        /// type is first used, so that unit's static initialization has happened beforehand.
        /// </summary>
        static TSieReaderResultForm()
        {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SieReaderResultFormUnit.Units.SieReaderResultFormUnit).TypeHandle);
        }
}
}
