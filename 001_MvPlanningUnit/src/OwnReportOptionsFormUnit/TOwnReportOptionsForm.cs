/*
 * Shows a dialog where the user picks which page groups, note statuses and note types go into a
 * report, and moves those choices between the form's controls and a TOwnReportOptions object.
 * ShowDlg drives the flow: it loads the last-used options from the audit storage metadata, copies
 * them into the controls with OptionsToForm, and shows the form modally. Unless the user cancels,
 * it reads the controls back with FormToOptions and stores them again. The same options can also
 * be saved to and loaded from .owt template files in the templates folder, and both stores use one
 * XML layout with an own-report-options root element. Several click handlers keep the "no status"
 * boxes and the status boxes from both being checked.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Vcl.Controls;
using RePaths.Units;
using AuditStorageUnit;
using ReTypes;
using BaseAppStorageUnit;

namespace OwnReportOptionsFormUnit
{
  [TUnitNameAttribute("OwnReportOptionsFormUnit")]
  public partial class TOwnReportOptionsForm : TForm
  {
    public TMemo HeadLineMemoCol1;
    public TMemo HelpTextMemoCol2;
    public TPanel Panel1;
    public TBevel Bevel7;
    public TPanel Button_Panel;
    public TButton OkButton;
    public TButton CancelButton;
    public TButton HelpButton;
    public TButton SaveAsTemplateButton;
    public TSaveDialog SaveDialog;
    public TButton CreateReportButton;
    public TPanel Panel5;
    public TPanel Panel7;
    public TGroupBox GroupBox1;
    public TGroupBox GroupBoxIncentToReport;
    public TPanel Panel2;
    public TShape Shape2;
    public TLabel Label3;
    public TShape Shape7;
    public TLabel HeadlineIndexLabel;
    public TLabel Label7;
    public TShape Shape8;
    public TEdit RptNameEdit;
    public TEdit RptIndexEdit;
    public TComboBox TemplateComboBox;
    public TPanel Panel3;
    public TShape Shape3;
    public TLabel Label_1;
    public TCheckBox PageGroup8CheckBox;
    public TCheckBox PageGroup2CheckBox;
    public TCheckBox PageGroup4CheckBox;
    public TCheckBox PageGroup5CheckBox;
    public TCheckBox PageGroup3CheckBox;
    public TCheckBox PageGroup1CheckBox;
    public TCheckBox PageGroup6CheckBox;
    public TCheckBox PageGroup7CheckBox;
    public TCheckBox PageGroupAllCheckBox;
    public TCheckBox PageGroup9CheckBox;
    public TPanel Panel4;
    public TLabel Label2;
    public TShape Shape1;
    public TCheckBox IncludePostsWithoutAnyNotesCheckBox;
    public TShape Shape5;
    public TLabel Label1;
    public TShape Shape6;
    public TLabel Label5;
    public TShape Shape4;
    public TLabel Label4;
    public TCheckBox rpNotesMarkedWithAddToLetterForBoardOfDirectorsCheckBox;
    public TCheckBox rpNoteMarkedWithAddToPmCheckBox;
    public TCheckBox rpAddDefinedRisksCheckBox;
    public TCheckBox rnToPMCheckBox;
    public TCheckBox rnLetterToBoardOfDirectorsCheckBox;
    public TCheckBox rnNoRemarkCheckBox;
    public TCheckBox rnNotApplicableCheckBox;
    public TCheckBox NoAuditActionCheckBox;
    public TCheckBox rnRemarkCheckBox;
    public TCheckBox rnYesCheckBox;
    public TCheckBox rnNoCheckBox;
    public TCheckBox rnNoStatus2Checkbox;
    public TCheckBox rnNaEtCheckBox;
    public TCheckBox rnNoStatusCheckbox;
    public TCheckBox rnModifiedCheckBox;
    public TCheckBox rnPmRnCheckBox;
    public TCheckBox rpNoteMarkedWithAddToRbMe;
    public TShape Shape9;
    public TLabel Label6;
    public TCheckBox rpConclusionMarkedWithAddToLetterForBoardOfDirectorsCheckBox;
    public TCheckBox rpConclusionMarkedWithAddToPmCheckBox;
    public TCheckBox rpConclusionMarkedWithAddToRbMe;
    public TMemo HelpTextMemoCol1;
    public TMemo HeadLineMemoCol2;
    public TCheckBox PageGroup5preCheckBox;
    public TCheckBox CheckBox10;

    /// <summary>
    /// Storage unit handed in by ShowDlg through the AppStorageUnit property; OptionsToForm casts
    /// it to TAuditStorageUnit, so it must be set before that call.
    /// </summary>
    internal TBaseAppStorageUnit FAppStorageUnit;

    public void HelpButtonClick(System.Object Sender)
    {
      HelpSystemUnit.THelpSystem.ShowHelp("PM_DLG");
    }

    public void CreateDlg(System.Object Sender)
    {
      // Localtext
      SetHelpText();
    }

    public void FormKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
    {
      // Key code 112 with an empty shift state opens the same help topic as the Help button; the
      // key is passed by ref but is not cleared, so the key press still goes on to other handlers.
      if (Key == 112 && Shift == 0)
        HelpButtonClick(Sender);
    }

    /// <summary>
    /// Walks every component owned by the form and checks each TCheckBox. This includes the hidden
    /// PageGroup8CheckBox and CheckBox10 and both "no status" boxes, so a later FormToOptions sets
    /// their bits and flags as well.
    /// </summary>
    public void PrintAllCheckBoxClick(System.Object Sender)
    {
      for (int a = 0; a < TComponentHelper.get_ComponentCount(this); a++)
      {
        if (TComponentHelper.get_Components(this, a) is TCheckBox)
          (TComponentHelper.get_Components(this, a) as TCheckBox).Checked = true;
      }
    }

    /// <summary>
    /// Saves the current choices as a template; UpdateFileList runs afterwards even when the dialog
    /// was cancelled or the overwrite was declined, so the combo box always matches the folder.
    /// </summary>
    public void SaveAsTemplateButtonClick(System.Object Sender)
    {
      SaveDialog.DefaultExt = "owt";
      SaveDialog.InitialDir = RePaths.Units.RePaths.GetTemplatesPath(true);
      SaveDialog.Filter = "*.owt";
      if (SaveDialog.Execute())
      {
        bool save = true;
        // An existing file is replaced only if the user answers Yes to the overwrite question; any
        // other answer keeps the file and skips the save.
        if (SysUtils.FileExists(SaveDialog.FileName))
        {
          if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(229, SysUtils.Format("Filen \"{0}\" finns redan. Vill du ersätta den befintliga filen?", new object[] { SaveDialog.FileName })) !=
            CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
            save = false;
        }

        if (save)
          SaveToFile(SaveDialog.FileName);
      }

      UpdateFileList();
    }

    /// <summary>
    /// Loads the chosen template into the controls. Index 0 is the "&lt; no template &gt;" entry
    /// that UpdateFileList always adds first, so only higher indexes load a file.
    /// </summary>
    public void TemplateComboBoxChange(System.Object Sender)
    {
      var Index = TemplateComboBox.ItemIndex;
      if (Index > 0)
      {
        // For example, index 2 holding "Year.owt" gives the templates path with a trailing
        // backslash followed by "Year.owt".
        var FileName = SysUtils.IncludeTrailingBackslash(RePaths.Units.RePaths.GetTemplatesPath(true)) +
          TemplateComboBox.Items.get_Strings(Index);
        LoadFromFile(FileName);
        // Sets the combo box text to the chosen name again after LoadFromFile has run, because
        // OptionsToForm inside it rebuilds the item list through UpdateFileList.
        TemplateComboBox.Text = TemplateComboBox.Items.get_Strings(Index);
      }
    }

    /// <summary>
    /// Copies the state of the "select all" box to every page group box, including
    /// PageGroup8CheckBox and CheckBox10, which SetText hides. Their hidden state still reaches the
    /// Pages set through FormToOptions.
    /// </summary>
    public void PageGroupAllCheckBoxClick(System.Object Sender)
    {
      PageGroup1CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup2CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup3CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup4CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup5preCheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup5CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup6CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup7CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup8CheckBox.Checked = PageGroupAllCheckBox.Checked;
      PageGroup9CheckBox.Checked = PageGroupAllCheckBox.Checked;
      CheckBox10.Checked = PageGroupAllCheckBox.Checked;
    }

    /// <summary>
    /// When "no status" is checked in the BR/RR group, clears the four boxes UA, E/T, U. åtg. and
    /// Anm. The PM, RTF and RB boxes in that group are left as they are.
    /// </summary>
    public void rnNoStatusCheckboxClick(System.Object Sender)
    {
      if (rnNoStatusCheckbox.Checked)
      {
        rnNoRemarkCheckBox.Checked = false;
        rnNotApplicableCheckBox.Checked = false;
        NoAuditActionCheckBox.Checked = false;
        rnRemarkCheckBox.Checked = false;
      }
    }

    /// <summary>
    /// When the checklist "no status" box is checked, clears Ja, Nej, E/T and PM in the same group.
    /// </summary>
    public void rnNoStatus2CheckboxClick(System.Object Sender)
    {
      if (rnNoStatus2Checkbox.Checked)
      {
        rnYesCheckBox.Checked = false;
        rnNoCheckBox.Checked = false;
        rnNaEtCheckBox.Checked = false;
        rnPmRnCheckBox.Checked = false;
      }
    }

    /// <summary>
    /// Shared handler for the BR/RR status boxes: checking one of them unchecks "no status". Sender
    /// must be a TCheckBox, because a null result from the cast would throw.
    /// </summary>
    public void rnSubstnasCheckBoxClick(System.Object Sender)
    {
      if (rnNoStatusCheckbox.Checked && (Sender as TCheckBox).Checked)
        rnNoStatusCheckbox.Checked = false;
    }

    /// <summary>
    /// The checklist counterpart of rnSubstnasCheckBoxClick: checking Ja, Nej, E/T or PM unchecks
    /// the checklist "no status" box. It has the same TCheckBox precondition on Sender.
    /// </summary>
    public void rnChecklstBoxClick(System.Object Sender)
    {
      if (rnNoStatus2Checkbox.Checked && (Sender as TCheckBox).Checked)
        rnNoStatus2Checkbox.Checked = false;
    }

    /// <summary>
    /// Scales the form height from 96 dpi to the screen's dpi, then takes off 70 pixels. At 144 dpi
    /// and a height of 730, set by SetText, it gives round(730 / 96 * 144) = 1095 and a final
    /// height of 1025. At 96 dpi or less the height is not changed.
    /// </summary>
    public void FormShow(System.Object Sender)
    {
      int pixels = Forms.Screen.PixelsPerInch;
      int h = Convert.ToInt32(System.Math.Round((Height / 96.0) * pixels));
      if (Forms.Screen.PixelsPerInch > 96)
        Height = h - 70;
    }

    /// <summary>
    /// Fills the two column help memos and empties the headline memos; CreateDlg calls it when the
    /// form is created.
    /// </summary>
    void SetHelpText()
    {
      HeadLineMemoCol1.Text = "";
      HelpTextMemoCol1.Text = "På vänster sida väljs vilka avsnitt som information till rapporten ska hämtas ifrån.";
      HeadLineMemoCol2.Text = "";
      HelpTextMemoCol2.Text = "På höger sida väljs vilken information som ska hämtas till rapporten. ";
    }

    /// <summary>
    /// Writes the form's current choices to a template file as XML, using the same layout that
    /// SaveToRootProperty stores in the metadata.
    /// </summary>
    void SaveToFile(string FileName)
    {
      // The stream is freed in the finally block, so the file handle is released even if building
      // or writing the XML throws.
      TFileStream f = new TFileStream(FileName, 0xFFFF);
      try
      {
        IXMLDocument doc = new TXMLDocument(null);
        doc.SetOptions(0);
        doc.SetActive(true);
        doc.SetParseOptions(doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
        ((IDOMParseOptions)doc.GetDOMDocument()).preserveWhiteSpace = true;
        doc.SetEncoding("UTF-8");

        doc.SetDocumentElement(doc.CreateElement("own-report-options", ""));

        // The options object is only a temporary carrier: it is filled from the controls, written
        // under the root element, and freed before the document is saved to the stream.
        TOwnReportOptions reportOptions = new TOwnReportOptions();

        FormToOptions(reportOptions);

        reportOptions.Write(doc.GetDocumentElement());
        reportOptions.Free();

        doc.SaveToStream(f);
      }
      finally
      {
        f.Free();
      }
    }

    /// <summary>
    /// Reads a template file and applies it to the controls. Only the controls that OptionsToForm
    /// sets are changed, and every one of them is overwritten from the file.
    /// </summary>
    void LoadFromFile(string FileName)
    {
      IXMLDocument doc = new TXMLDocument(null);
      doc.SetOptions(0);
      doc.SetActive(true);
      doc.SetParseOptions(doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
      ((IDOMParseOptions)doc.GetDOMDocument()).preserveWhiteSpace = true;
      doc.LoadFromFile(FileName);

      TOwnReportOptions reportOptions = new TOwnReportOptions();

      // Load reads from whatever root element the file has; the root name is not checked against
      // own-report-options.
      reportOptions.Load(doc.GetDocumentElement());

      OptionsToForm(reportOptions);
      reportOptions.Free();
    }

    /// <summary>
    /// Rebuilds the template combo box: first the "&lt; no template &gt;" placeholder at index 0,
    /// then each .owt file name found in the templates folder in the order FindFirst and FindNext
    /// return them.
    /// </summary>
    void UpdateFileList()
    {
      RePaths.Units.RePaths.GetTemplatesPath(true);
      TemplateComboBox.Items.Clear();
      TemplateComboBox.Items.Add("< no template >");

      TSearchRec sr = new TSearchRec();
      int r;
      r = SysUtils.FindFirst(RePaths.Units.RePaths.GetTemplatesPath(true) + "\\*.owt", 0, ref sr);
      // FindFirst returns 0 when at least one file matches. The loop adds names until FindNext
      // returns a non-zero code, and FindClose runs whether or not anything was found.
      if (r == 0)
        do
        {
          TemplateComboBox.Items.Add(sr.Name);
          r = SysUtils.FindNext(ref sr);
        } while (!(r != 0));
      SysUtils.FindClose(ref sr);
    }

    /// <summary>
    /// Sets the captions and layout that OptionsToForm relies on. A box whose caption is left empty
    /// here, such as CheckBox10, is hidden there, so this must run before OptionsToForm, as ShowDlg
    /// does.
    /// </summary>
    void SetText()
    {
      // This base height is what FormShow later scales for high-dpi screens.
      Height = 730;

      Panel1.Caption = "";

      // Page Groups
      PageGroupAllCheckBox.Caption = "Markera alla";
      Label7.Caption = "Mallar";
      Label3.Caption = "Överskrift";
      HeadlineIndexLabel.Caption = "Index";

      Label_1.Caption = "Hämta noteringar från";

      Label2.Caption = "Omfattning";

      IncludePostsWithoutAnyNotesCheckBox.Caption = "Ta även med poster utan noteringar";

      PageGroup1CheckBox.Caption = "Inledande handlingar";
      PageGroup2CheckBox.Caption = "Förståelse av företaget…";
      PageGroup3CheckBox.Caption = "Rutinbeskrivningar…";
      PageGroup4CheckBox.Caption = "Revisionsstrategi";

      // CheckBox10 is hidden and unchecked here; OptionsToForm keeps it hidden because its caption
      // is empty, but it can still be checked from saved options or through the select-all
      // handlers.
      CheckBox10.Caption = "";
      CheckBox10.Visible = false;
      CheckBox10.Checked = false;
      PageGroup5preCheckBox.Caption = "Ingående balanser";
      PageGroup5CheckBox.Caption = "Granskning BR/RR";
      PageGroup6CheckBox.Caption = "Allmänna revisionshandlingar";
      PageGroup7CheckBox.Caption = "Årsredovisning";
      PageGroup9CheckBox.Caption = "Avslutning";


      //  Tog bort värdevärderingar
      PageGroup8CheckBox.Visible = false;
      // PageGroup9CheckBox moves into the place of the hidden PageGroup8CheckBox, and the 22-pixel
      // cut to Panel3 below takes back the row that is freed.
      PageGroup9CheckBox.Top = PageGroup8CheckBox.Top;

      Panel3.Height = Panel3.Height - 22;

      GroupBox1.Caption = "Innehåll i rapporten";
      GroupBoxIncentToReport.Caption = "";
      //------------------------------------------------------------------
      Label1.Caption = "Noteringar i fält för Sammanfattning eller Noteringar";
      Label6.Caption = "Noteringar i fält för Slutsats";
      rpNoteMarkedWithAddToPmCheckBox.Caption = "Noteringar med status \"Överför till: PM\"";
      rpNotesMarkedWithAddToLetterForBoardOfDirectorsCheckBox.Caption = "Noteringar med status \"Överför till: RTF\" (Rapport till företagsledningen)";
      rpNoteMarkedWithAddToRbMe.Caption = "Noteringar med status \"Överför till: RB\" (Till revisionsberättelsen)";
      rpConclusionMarkedWithAddToPmCheckBox.Caption = "Noteringar med status \"Överför till: PM\"";
      rpConclusionMarkedWithAddToLetterForBoardOfDirectorsCheckBox.Caption = "Noteringar med status \"Överför till: RTF\" (Rapport till företagsledningen)";
      rpConclusionMarkedWithAddToRbMe.Caption = "Noteringar med status \"Överför till: RB\" (Till revisionsberättelsen)";

      //------------------------------------------------------------------
      Label5.Caption = "BR/RR-åtgärder";
      rnToPMCheckBox.Caption = "PM";
      rnLetterToBoardOfDirectorsCheckBox.Caption = "RTF (Rapport till företagsledningen)";
      rnModifiedCheckBox.Caption = "RB (Till revisionsberättelsen)";
      rnNoRemarkCheckBox.Caption = "UA (Utan anmärkning)";
      rnNotApplicableCheckBox.Caption = "E/T (Ej tillämpligt)";
      NoAuditActionCheckBox.Caption = "U. åtg. (Utan åtgärd)";
      rnRemarkCheckBox.Caption = "Anm (Anmärkning)";
      rnNoStatusCheckbox.Caption = "Ingen status";
      //------------------------------------------------------------------
      Label4.Caption = "Checklistor";
      rnYesCheckBox.Caption = "Ja";
      rnNoCheckBox.Caption = "Nej";
      rnNaEtCheckBox.Caption = "E/T (Ej tillämpligt)";
      rnPmRnCheckBox.Caption = "PM";
      rnNoStatus2Checkbox.Caption = "Ingen status";
    }

    /// <summary>
    /// Disposed_ guards the base destructor so that repeated Destroy or Free calls run it only
    /// once.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Sets the controls from an options object. Each page box is checked when its flag is in the
    /// Pages set, and it is visible only if SetText gave it a caption. It also rebuilds the
    /// template list, so the combo box goes back to its placeholder list.
    /// </summary>
    public void OptionsToForm(TOwnReportOptions ReportOptions)
    {
      TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)FAppStorageUnit;
      UpdateFileList();

      RptNameEdit.Text = ReportOptions.Caption;
      RptIndexEdit.Text = ReportOptions.HeaderIndex;

      PageGroup1CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup1) != 0;
      PageGroup1CheckBox.Visible = (PageGroup1CheckBox.Caption != "");

      PageGroup2CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup2) != 0;
      PageGroup2CheckBox.Visible = (PageGroup2CheckBox.Caption != "");

      PageGroup3CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup3) != 0;
      PageGroup3CheckBox.Visible = (PageGroup3CheckBox.Caption != "");

      PageGroup4CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup4) != 0;
      PageGroup4CheckBox.Visible = (PageGroup4CheckBox.Caption != "");

      PageGroup5preCheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup5pre) != 0;
      PageGroup5preCheckBox.Visible = (PageGroup5preCheckBox.Caption != "");

      PageGroup5CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup5) != 0;
      PageGroup5CheckBox.Visible = (PageGroup5CheckBox.Caption != "");

      PageGroup6CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup6) != 0;
      PageGroup6CheckBox.Visible = (PageGroup6CheckBox.Caption != "");

      PageGroup7CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup7) != 0;
      PageGroup7CheckBox.Visible = (PageGroup7CheckBox.Caption != "");

      PageGroup8CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup8) != 0;
      // PageGroup8CheckBox keeps its caption, but stays hidden as SetText left it.
      PageGroup8CheckBox.Visible = false;

      PageGroup9CheckBox.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup9) != 0;
      PageGroup9CheckBox.Visible = (PageGroup9CheckBox.Caption != "");

      CheckBox10.Checked = (ReportOptions.Pages & TReportIncludePageSet.pgPageGroup10) != 0;
      CheckBox10.Visible = (CheckBox10.Caption != "");

      //---------------------------------- Utan noteringar
      IncludePostsWithoutAnyNotesCheckBox.Checked = ReportOptions.IncludePostsWithoutAnyNotes;

      // The Options set drives two rows of note boxes that map to separate flags: the first three
      // are for summary and note fields, the next three for conclusion fields.
      rpNoteMarkedWithAddToPmCheckBox.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roNotesMarkedWithAddToPM) != 0;
      rpNotesMarkedWithAddToLetterForBoardOfDirectorsCheckBox.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors) != 0;
      rpNoteMarkedWithAddToRbMe.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roNotesMarkedWithModification) != 0;

      rpConclusionMarkedWithAddToPmCheckBox.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roConclusionMarkedWithAddToPM) != 0;
      rpConclusionMarkedWithAddToLetterForBoardOfDirectorsCheckBox.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roConclusionMarkedWithAddToLetterForBoardOfDirectors) != 0;
      rpConclusionMarkedWithAddToRbMe.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roConclusionMarkedWithModification) != 0;

      rpAddDefinedRisksCheckBox.Checked = (ReportOptions.Options & TReportIncludeOptionSet.roDefinedRisks) != 0;

      //---------------------------------- Status
      rnToPMCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsToAuditMemo) != 0;
      rnLetterToBoardOfDirectorsCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsLetterToBoardOfDirectors) != 0;
      rnModifiedCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsModification) != 0;
      rnNoRemarkCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsNoRemark) != 0;
      rnNotApplicableCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsNotApplicable) != 0;
      NoAuditActionCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsNoAuditAction) != 0;
      rnRemarkCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsRemark) != 0;
      rnYesCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsYes) != 0;
      rnNoCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsNo) != 0;
      rnNaEtCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsNotApplicableChklst) != 0;
      rnPmRnCheckBox.Checked = (ReportOptions.Status & TWhenStatusSet.wsNote) != 0;
      rnNoStatusCheckbox.Checked = ReportOptions.IncludePostsWithoutStatus1;
      rnNoStatus2Checkbox.Checked = ReportOptions.IncludePostsWithoutStatus2;
    }

    /// <summary>
    /// Rebuilds Pages, Status and Options from zero, so the result depends only on the current
    /// controls and not on what the object held before. For example, with only PageGroup1 and
    /// PageGroup9 checked, Pages becomes pgPageGroup1 | pgPageGroup9.
    /// </summary>
    public void FormToOptions(TOwnReportOptions ReportOptions)
    {
      //PageGroups
      ReportOptions.Pages = 0;
      if (PageGroup1CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup1;
      if (PageGroup2CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup2;
      if (PageGroup3CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup3;
      if (PageGroup4CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup4;
      if (PageGroup5preCheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup5pre;
      if (PageGroup5CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup5;
      if (PageGroup6CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup6;
      if (PageGroup7CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup7;
      // Hidden boxes are still read, so a PageGroup8 or CheckBox10 bit loaded from saved options
      // or set by select-all is written back.
      if (PageGroup8CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup8;
      if (PageGroup9CheckBox.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup9;
      if (CheckBox10.Checked)
        ReportOptions.Pages = ReportOptions.Pages | TReportIncludePageSet.pgPageGroup10;

      // Status
      ReportOptions.Status = 0;

      if (rnToPMCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsToAuditMemo;
      if (rnLetterToBoardOfDirectorsCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsLetterToBoardOfDirectors;
      if (rnModifiedCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsModification;
      if (rnNoRemarkCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsNoRemark;
      if (rnNotApplicableCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsNotApplicable;
      if (NoAuditActionCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsNoAuditAction;
      if (rnRemarkCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsRemark;

      // The BR/RR "no status" choice is stored as its own flag and not as a bit in Status; the
      // checklist group below works the same way with IncludePostsWithoutStatus2.
      ReportOptions.IncludePostsWithoutStatus1 = rnNoStatusCheckbox.Checked;

      if (rnYesCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsYes;
      if (rnNoCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsNo;
      if (rnNaEtCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsNotApplicableChklst;
      if (rnPmRnCheckBox.Checked)
        ReportOptions.Status = ReportOptions.Status | TWhenStatusSet.wsNote;

      ReportOptions.IncludePostsWithoutStatus2 = rnNoStatus2Checkbox.Checked;

      //Options
      ReportOptions.Options = 0;

      if (rpNoteMarkedWithAddToPmCheckBox.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roNotesMarkedWithAddToPM;

      if (rpNotesMarkedWithAddToLetterForBoardOfDirectorsCheckBox.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors;

      if (rpNoteMarkedWithAddToRbMe.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roNotesMarkedWithModification;

      if (rpConclusionMarkedWithAddToPmCheckBox.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roConclusionMarkedWithAddToPM;

      if (rpConclusionMarkedWithAddToLetterForBoardOfDirectorsCheckBox.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roConclusionMarkedWithAddToLetterForBoardOfDirectors;

      if (rpConclusionMarkedWithAddToRbMe.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roConclusionMarkedWithModification;

      // Add risk info
      if (rpAddDefinedRisksCheckBox.Checked)
        ReportOptions.Options = ReportOptions.Options | TReportIncludeOptionSet.roDefinedRisks;

      ReportOptions.Caption = RptNameEdit.Text;
      ReportOptions.HeaderIndex = RptIndexEdit.Text;

      //UTAN NOTERIGNAR
      ReportOptions.IncludePostsWithoutAnyNotes = IncludePostsWithoutAnyNotesCheckBox.Checked;
    }

    /// <summary>
    /// Runs the dialog and returns what the user chose. ReportOptions is always assigned and holds
    /// the last-saved options when the user cancels, or the edited options otherwise. OK maps to
    /// ordrPreview, Yes to ordrMakeWp, and every other modal result to ordrCancel.
    /// </summary>
    public static TOwnReportDlgResult ShowDlg(TBaseAppStorageUnit AppStorageUnit, out TOwnReportOptions ReportOptions,
      bool InitDefaultValues = true)
    {
      TOwnReportDlgResult Result = TOwnReportDlgResult.ordrCancel;
      TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
      ReportOptions = new TOwnReportOptions();

      TOwnReportOptionsForm OwnReportOptionsForm = new TOwnReportOptionsForm(null);
      try
      {
        // SetText must come before OptionsToForm, because the visibility of the page boxes depends
        // on the captions that SetText sets.
        OwnReportOptionsForm.SetText(); //multilang
        OwnReportOptionsForm.AppStorageUnit = AppStorageUnit;

        // When no options are stored yet, the object keeps the values its constructor gave it.
        LoadFromRootProperty(AuditStorageUnit, ReportOptions);
        OwnReportOptionsForm.OptionsToForm(ReportOptions);

        int modalResult = OwnReportOptionsForm.ShowModal();

        // Any result other than Cancel stores the choices, including a result that the switch
        // below leaves as ordrCancel.
        if (modalResult != (int)DialogResult.Cancel)
        {
          OwnReportOptionsForm.FormToOptions(ReportOptions);
          SaveToRootProperty(AuditStorageUnit, ReportOptions);
        }

        switch (modalResult)
        {
          case (int)DialogResult.OK:
            Result = TOwnReportDlgResult.ordrPreview;
            break;

          case (int)DialogResult.Yes:
            Result = TOwnReportDlgResult.ordrMakeWp;
            break;
        }
      }
      finally
      {
        OwnReportOptionsForm.Free();
      }

      return Result;
    }

    /// <summary>
    /// Writes the options as an XML string with the own-report-options root, in the same layout as
    /// the template files, into the storage unit's metadata under mdLastOwnReportOptions.
    /// </summary>
    public static void SaveToRootProperty(TAuditStorageUnit AuditStorageUnit, TOwnReportOptions ReportOptions)
    {
      string XML = null;
      IXMLDocument doc = new TXMLDocument(null);
      doc.SetOptions(0);
      doc.SetActive(true);
      doc.SetParseOptions(doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
      ((IDOMParseOptions)doc.GetDOMDocument()).preserveWhiteSpace = true;
      doc.SetEncoding("UTF-8");
      doc.SetDocumentElement(doc.CreateElement("own-report-options", ""));

      ReportOptions.Write(doc.GetDocumentElement());

      doc.SaveToXML(ref XML);
      AuditStorageUnit.SetMetadataValue(TReMetaData.mdLastOwnReportOptions, XML);
    }

    /// <summary>
    /// Fills the options from the metadata saved by SaveToRootProperty. An empty or whitespace-only
    /// value leaves the object unchanged, so the caller's defaults stay in place.
    /// </summary>
    public static void LoadFromRootProperty(TAuditStorageUnit AuditStorageUnit, TOwnReportOptions ReportOptions)
    {
      string XML = AuditStorageUnit.GetMetadataValue(TReMetaData.mdLastOwnReportOptions);
      if (SysUtils.Trim(XML) != "")
      {
        IXMLDocument doc = new TXMLDocument(null);
        doc.SetOptions(0);
        doc.SetActive(true);
        doc.SetParseOptions(doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
        ((IDOMParseOptions)doc.GetDOMDocument()).preserveWhiteSpace = true;
        doc.LoadFromXML(XML);
        ReportOptions.Load(doc.GetDocumentElement());
      }
    }

    /// <summary>
    /// Hidden from the designer's property browser; ShowDlg sets it in code before OptionsToForm
    /// needs it.
    /// </summary>
    [Browsable(false)]
    public TBaseAppStorageUnit AppStorageUnit
    {
      get { return FAppStorageUnit; }
      set { FAppStorageUnit = value; }
    }

    /// <summary>
    /// Creates the form with the given owner; ShowDlg passes null and frees the form itself in its
    /// finally block.
    /// </summary>
    public TOwnReportOptionsForm(Component AOwner)
      : base(AOwner)
    {
    }
  }
}
