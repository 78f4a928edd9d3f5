/*
 * Runs a modal, multi-page wizard in which the user picks a chart-of-accounts grouping, a section
 * (row manager) template, an audit-step template option, word-processing document templates and an
 * amount-of-documentation level, plus the year-conversion tasks to run when it is opened for a new
 * year. ShowDlg puts the caller's TTemplateGuideRec into the form. The control handlers then edit
 * that record through UpdateValues, and the record goes back to the caller only when the dialog
 * ends with OK. Static helpers such as DefaultTemplate and UpdateFromTemplate write the resulting
 * choices into the audit storage unit. A static StopRec flag keeps UpdateValues from running again
 * while its own control changes raise click events.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using AuditAppRes.Properties;
using AuditBasicUnit;
using AuditFormMdUnit;
using AuditReportDanDocumentUnit;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using AuditWpTemplateAttributeUnit;
using AuditWpTemplateFunctionsUnit;
using BaseAppStorageUnit;
using ColorStyleUnit;
using CompDataUnit;
using CountrySpecificBaseUnit;
using DocumentGeneratorModelUnit;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;
using CyveviaSystemTypes;
using MvAuditStepModelsUnit;
using MvDocumentationGuideUnit;
using MvEndlessControlUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvUtilsUnit;
using MvViewUnit;
using NavigationViewInterface;
using OptionsUnit;
using ReSimpleTypesUnit;
using SortedObjectListUnit;
using TemplateFileListFrameUnit;
using TemplateGuideTypeUnit;
using TemplateManagerUnit;
using TemplateMetadataUnit;
using TemplatesUnit;
using ViewUtils;
using WpSelectionListUnit;

namespace TemplateGuideFormDanUnit
{
  public partial class TTemplateGuideDanForm : TForm
  {
    /// <summary>
    /// Bit flags passed to UpdateValues. Each handler passes the flag for what it changed, and
    /// UpdateValues may OR in more flags so that one change reaches the controls that depend on it.
    /// CHG_FormCreate sets all sixteen bits, so the first pass in FormShow runs every branch.
    /// </summary>
    private const ushort CHG_Page = 1;
    private const ushort CHG_Account = 4;
    private const ushort CHG_UseStdChk = 8;
    private const ushort CHG_StdChk = 16;
    private const ushort CHG_OwnDefTemplate = 32;
    private const ushort CHG_AtgTemplate = 64;
    private const ushort CHG_WpTemplate = 128;
    private const ushort CHG_Create = 256;
    private const ushort CHG_FormCreate = 65535;

    /// <summary>
    /// Model paths in the active storage unit. The amount-of-documentation id is kept as a string
    /// model. The checklist questions are a grid model, which UpdateQuestionsSpeedButtonClick
    /// empties before reloading.
    /// </summary>
    private const string AmountOfDocModelPath = "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc";
    private const string ChecklistModelPath = "/root/years[1]/fundamentaldata/documentation-guide/checklist";

    /// <summary>
    /// Re-entrancy guard for UpdateValues. It is static, so every instance of the form shares it;
    /// FormCreate resets it to false.
    /// </summary>
    private static bool StopRec;

    public TNotebook NbkGuide;
    public TLabel LblWp;
    public TLabel LblAvsn;
    public TRadioGroup GrpAccount;
    public TButton BtnPrev;
    public TButton BtnNext;
    public TButton BtnPrint;
    public TButton BtnCancel;
    public TGroupBox GrpAvsn;
    public TCheckBox ChkBehallAvsn;
    public TListBox LstAvsn;
    public TRadioGroup GrpAsStatus;
    public TPanel PnlStatus;
    public TPanel PnlBmpMsg;
    public TPanel PnlTxtMsg;
    public TLabel LblAtgMall;
    public TListBox LstAtgTemplate;
    public TImage ImgErrBmp;
    public TShape PageOneShape;
    public TLabel LblAtgBank;
    public TLabel Label1;
    public TShape Shape1;
    public TLabel Label2;
    public TLabel Label3;
    public TLabel Label4;
    public TCheckBox KeepIntervalsCheckBox;
    public TPanel Template_Panel;
    public TPanel TemplateFileListFramePanel;
    public TBevel Bevel4;
    public TShape Shape4;
    public TShape Shape5;
    public TShape Shape6;
    public TShape Shape7;
    public TShape Shape8;
    public TShape Shape9;
    public TRadioGroup GrpRtg;
    public TPanel CurrentTemplatesList_Panel;
    public TShape Shape13;
    public TCheckBox ExistingDocTemplates_CheckBox;
    public TShape Shape12;
    public TPanel Panel1;
    public TShape Shape15;
    public TPanel ConvertPanel;
    public TLabel ConversionByTask_Label;
    public TLabel ConversionByTask_HelpText_Label;
    public TCheckListBox YearConv_CheckListBox;
    public TMemo Explanation_Memo;
    public TLabel YearConversionOfPagesAndSign_Label;
    public TLabel GuidePage_HelpText_Label;
    public TCheckBox UseSelectionQueriesCheckBox;
    public TLabel Label5;
    public TLabel Label6;
    public TShape Shape2;
    public TShape Shape3;
    public TMvLabel QuestionMvLabel;
    public TSpeedButton UpdateQuestionsSpeedButton;
    public TMvCheckBox YesMvCheckBox;
    public TMvCheckBox NoMvCheckBox;
    public TPopupMenu Checklist_PopupMenu;
    public TMenuItem Restoreallquestions1Ny;
    public TMvEndless QuestionsMvEndless;
    public TView MvView;
    public TPanel DocLimitationPanel;
    public TLabel ChoosenRowmanager_Label;
    public TLabel Label7;
    public TLabel Label8;
    public TCheckListBox CurrentTemplatesList_CheckListBox;
    public TButton Delete_Button;
    public TPanel ChoosenATG_Panel;
    public TLabel ChoosenATG_Label;
    public TLabel ChoosenATG_Head_Label;

    /// <summary>
    /// Record the form works on. ShowDlg sets it before showing the form and hands it back to the
    /// caller only when the dialog ends with OK.
    /// </summary>
    internal TTemplateGuideRec _TemplateGuideRec;
    /// <summary>
    /// Lists held by the form; FormClose frees all three.
    /// </summary>
    internal TObjectList _AuditStepTemplateList;
    internal TSortedObjectList _WpColl;
    /// <summary>
    /// Metadata of the section templates found by ReadAvsnTemplates. LstAvsn gets one description
    /// per entry in the same order, so a list-box index matches an index here.
    /// </summary>
    internal TObjectList FMetaDataList;
    internal TMvDocumentationGuideModel FFormData;
    /// <summary>
    /// Created only once, by Init, the first time page 4 is checked. It is parented into
    /// TemplateFileListFramePanel.
    /// </summary>
    internal TTemplateFileList_Frame TemplateFileListPanelFrame;
    internal TAuditFormMd FAuditFormMd;
    internal string FTemplateFileName;
    internal string FDocumentationId;
    /// <summary>
    /// Set after the first FormActivate, so later activations do not add the
    /// amount-of-documentation radio buttons again.
    /// </summary>
    private bool FAmountOfDocButtonsCreated;

    public TTemplateGuideDanForm(Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// Hidden from the designer. FormActivate casts this value to the documentation guide model, so
    /// the caller of ShowDlg must pass one.
    /// </summary>
    [Browsable(false)]
    public TAuditFormMd AuditFormMd
    {
      get { return FAuditFormMd; }
      set { FAuditFormMd = value; }
    }

    /// <summary>
    /// Creates the form, fills the captions for the current audit-step bank and section grouping
    /// from the storage unit's metadata, shows the form modally and frees it whether or not an
    /// exception occurs. Returns true only on mrOk. In that case the edited record is written back
    /// to the caller and, for a new-year run, the ticked year-conversion tasks are run. On cancel
    /// the caller's record is not assigned.
    /// </summary>
    public static bool ShowDlg(ref TTemplateGuideRec TemplateGuideRec, TAuditFormMd lAuditFormMd)
    {
      bool Result = false;
      TTemplateGuideDanForm Form = new TTemplateGuideDanForm(null);
      Form.AuditFormMd = lAuditFormMd;
      Form.ChoosenATG_Head_Label.Caption = "Nuvarande åtgärdsbank: ";
      Form.ChoosenATG_Label.Caption = (TemplateGuideRec.AppStorageUnit as TAuditStorageUnit).GetMetadataValue(TReMetaData.mdAuditStepTemplateName) + " " +
        TAuditStepHandler.FindAuditStepTemplateFileVersion(TemplateGuideRec.AppStorageUnit);
      // The panel is hidden when the template name and version are both blank, because the joining
      // space alone trims away.
      Form.ChoosenATG_Panel.Visible = Form.ChoosenATG_Label.Caption.Trim() != "";
      Form.Color = TColorStyle.GetMainPanelColor();

      string Description = (TemplateGuideRec.AppStorageUnit as TAuditStorageUnit).GetMetadataValue(TReMetaData.mdAccountsManagerDescription);
      // With no stored description the label is blanked instead of showing the bare prefix.
      if (!string.IsNullOrEmpty(Description))
      {
        Form.ChoosenRowmanager_Label.Caption = "Nuvarande avsnittsindelning: " + Description;
        if (TCompData.ClosingAccRowMFileImport_IsImported(TemplateGuideRec.AppStorageUnit))
          Form.ChoosenRowmanager_Label.Caption = Form.ChoosenRowmanager_Label.Caption + " - import från Bokslut";
      }
      else
        Form.ChoosenRowmanager_Label.Caption = "";

      try
      {
        // The record must be set before ShowModal, because FormShow reads it as soon as the form
        // appears.
        Form._TemplateGuideRec = TemplateGuideRec;
        if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
        {
          TemplateGuideRec = Form._TemplateGuideRec;
          if (Form._TemplateGuideRec.CalledFromNewYear)
            RunYearConvTasks(Form.YearConv_CheckListBox);
          Result = true;
        }
      }
      finally
      {
        Form.Free();
      }
      return Result;
    }

    /// <summary>
    /// Each year-conversion choice is saved before ConvertByTask runs, so the conversion reads the
    /// settings from the guide's list (the Swedish guide's too).
    /// </summary>
    internal static void RunYearConvTasks(TCheckListBox ListBox)
    {
      // Reads ConvChecked from each item's object rather than the list's tick boxes.
      // TakeYearConvChecks keeps the two in step after each tick change.
      for (int i = 0; i < ListBox.Count; i++)
      {
        TConvObj ConvObj = ListBox.Items.get_Objects(i) as TConvObj;
        RePaths.Units.RePaths.SetYearConvTask(ConvObj.ConvType, ConvObj.ConvChecked);
      }
      AuditAppUnit.Units.AuditAppUnit.AuditApp.Cnv.ConvertByTask(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit);
    }

    public void FormCreate(object Sender)
    {
      // Reset here because the flag is static and shared by every instance of the form.
      StopRec = false;
      NbkGuide.PageIndex = 0;
    }

    /// <summary>
    /// Loads an audit-step template file into the storage unit and stores its file name in the
    /// metadata. It also stores the template's name when the file's metadata can be read. An empty
    /// path selects the standard template file for the given template kind. Returns false on every
    /// path.
    /// </summary>
    internal static bool LoadATGFromFile(TAuditStorageUnit AuditStorageUnit, TTemplate Template, string aFilePath = "")
    {
      string lFilePath;
      TTemplateMetaDataRec lMetaDataRec = default(TTemplateMetaDataRec);

      if (string.IsNullOrEmpty(aFilePath))
        lFilePath = TTemplateHandler.GetStandardTemplateFile(AuditStorageUnit, Template);
      else
        lFilePath = aFilePath;

      TAuditStepHandler.LoadTemplateFile(AuditStorageUnit, lFilePath);

      AuditStorageUnit.SetMetadataValue(TReMetaData.mdAuditStepTemplateFileName, Borland.Vcl.Units.SysUtils.ExtractFileName(lFilePath));
      // If the metadata cannot be read, the previously stored template name stays as it was.
      if (TTemplateHandler.GetMetaDataFromFile(lFilePath, ref lMetaDataRec))
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdAuditStepTemplateName, lMetaDataRec.Name);

      return false;
    }

    /// <summary>
    /// Steps back one page, then lets UpdateValues run the page checks and refresh the buttons.
    /// </summary>
    public void BtnPrevClick(object Sender)
    {
      if (NbkGuide.PageIndex > 0)
      {
        NbkGuide.PageIndex = NbkGuide.PageIndex - 1;
        UpdateValues(CHG_Page);
      }
    }

    /// <summary>
    /// Pages 0 to 4 exist in every run; page 5, the year-conversion list, is reached only for a
    /// new-year run. Moving from 4 to 5 fills the conversion list and bypasses UpdateValues. On the
    /// last page this handler does nothing, but SetButtonStatus has set ModalResult to mrOk, so the
    /// click closes the dialog.
    /// </summary>
    public void BtnNextClick(object Sender)
    {
      if (NbkGuide.PageIndex < 4)
      {
        NbkGuide.PageIndex = NbkGuide.PageIndex + 1;
        UpdateValues(CHG_Page);
      }
      else if (_TemplateGuideRec.CalledFromNewYear && (NbkGuide.PageIndex < 5))
      {
        NbkGuide.PageIndex = NbkGuide.PageIndex + 1;
        FillYearConv_CheckListBox();
        SetButtonStatus();
      }
    }

    public void BtnHelpClick(object Sender)
    {
      THelpSystem.ShowHelp("TemplateGuide_DLG");
    }

    /// <summary>
    /// No branch of UpdateValues tests CHG_Create, so this call only refreshes the buttons and the
    /// error message.
    /// </summary>
    public void ChkAllClick(object Sender)
    {
      UpdateValues(CHG_Create);
    }

    /// <summary>
    /// The metadata list must exist before the full UpdateValues pass, whose account branch clears
    /// and refills it through ReadAvsnTemplates. A new-year run that starts on page 0 then jumps
    /// straight to page 3, skipping the account and section pages.
    /// </summary>
    public void FormShow(object Sender)
    {
      FMetaDataList = new TObjectList();
      SetDefaultValues();
      UpdateValues(CHG_FormCreate);
      if (_TemplateGuideRec.CalledFromNewYear && (NbkGuide.PageIndex < 1))
        NbkGuide.PageIndex = NbkGuide.PageIndex + 3;
    }

    public void GrpAccountClick(object Sender)
    {
      UpdateValues(CHG_Account);
    }

    public void FormClose(object Sender, ref TCloseAction Action)
    {
      // Frees the three lists the form holds; the lists are not set to null afterwards.
      FMetaDataList.Free();
      _AuditStepTemplateList.Free();
      _WpColl.Free();
    }

    public void ChkBehallAvsnClick(object Sender)
    {
      UpdateValues(CHG_UseStdChk);
    }

    public void LstAvsnClick(object Sender)
    {
      UpdateValues(CHG_StdChk);
    }

    public void LstWpTemplateClick(object Sender)
    {
      UpdateValues(CHG_WpTemplate);
    }

    public void OptAtgMallClick(object Sender)
    {
      UpdateValues(CHG_OwnDefTemplate);
    }

    public void LstAtgTemplateClick(object Sender)
    {
      UpdateValues(CHG_AtgTemplate);
    }

    public void ChkNoDocsClick(object Sender)
    {
    }

    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
    {
      // F1 with no modifier keys opens the same help topic as the help button.
      if ((Key == Borland.Vcl.Units.Windows.VK_F1) && (Shift == default(TShiftState)))
        BtnHelpClick(Sender);
    }

    public void GrpRtgClick(object Sender)
    {
      UpdateValues(CHG_OwnDefTemplate);
    }

    public void ExistingDocTemplates_CheckBoxClick(object Sender)
    {
      if ((Sender as TCheckBox).Checked)
        CurrentTemplatesList_CheckListBox.Visible = true;
      else
        CurrentTemplatesList_CheckListBox.Visible = false;
      // The delete button is shown only together with the list of current templates.
      Delete_Button.Visible = CurrentTemplatesList_CheckListBox.Visible;
    }

    public void KeepIntervalsCheckBoxClick(object Sender)
    {
    }

    /// <summary>
    /// After a Yes answer, removes every row of the checklist grid in the record's storage unit, if
    /// that model exists. It then reloads the question list from the guide's question file, so rows
    /// already in the grid are gone before the reload.
    /// </summary>
    public void UpdateQuestionsSpeedButtonClick(object Sender)
    {
      TMsgDlgType lBtnType1 = TMsgDlgType.mtInformation;
      TMsgDlgBtn[] lButtons1 = new TMsgDlgBtn[] { TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo };
      int lRetButton1 = AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(TAuditBasic.GetMsgText(1364), lBtnType1, lButtons1, 0);

      if (lRetButton1 == Borland.Vcl.Units.Controls.mrYes)
      {
        TAuditStorageUnit lAuditStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

        TGridMd lGridModel = TMvUtil.GetModel(lAuditStorageUnit, ChecklistModelPath) as TGridMd;

        if (lGridModel != null)
        {
          lGridModel.DeleteAllRows();
        }

        FFormData.LoadQuestionList(TMvDocumentationGuideModel.QuestionFilePath(TMvDocumentationGuideModel.Meta.Instance));
      }
    }

    /// <summary>
    /// The button's Tag holds its index among the country's documentation levels. The id for that
    /// index is stored in the model and in FDocumentationId, then mapped to an audit-step template
    /// option. For example, "fulllim" gives asoOpenAssistanceAuditStepTemplate, which selects
    /// GrpRtg item 3 with mask 7, disabling items 0 to 2. An id that matches no case leaves
    /// AuditStepTemplate unchanged, and the switch then uses that earlier value.
    /// </summary>
    public void AmountOfDocRadioButtonClick(object Sender)
    {
      TBaseCountrySpecific lStorageUnitCountrySpecific = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.CountrySpecific;
      TStrMd lModel = TMvUtil.GetModel(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, AmountOfDocModelPath) as TStrMd;
      lModel.Value = lStorageUnitCountrySpecific.AmountOfDocumentationId(Convert.ToInt32((Sender as TRadioButton).Tag), true);

      FDocumentationId = lModel.Value;

      // The ids full, limited and minimal share the revision template; fullmin and fullacc both
      // map to the own-company template.
      if ((FDocumentationId == "full") || (FDocumentationId == "limited") || (FDocumentationId == "minimal"))
      {
        _TemplateGuideRec.AuditStepTemplate = TAuditStepOptions.asoOpenRevisionAuditStepTemplate;
      }
      else if (FDocumentationId == "fullmin")
      {
        _TemplateGuideRec.AuditStepTemplate = TAuditStepOptions.asoOpenOwnCompanyTemplate;
      }
      else if (FDocumentationId == "fulllim")
      {
        _TemplateGuideRec.AuditStepTemplate = TAuditStepOptions.asoOpenAssistanceAuditStepTemplate;
      }
      else if (FDocumentationId == "fullfull")
      {
        _TemplateGuideRec.AuditStepTemplate = TAuditStepOptions.asoOpenReviewAuditStepTemplate;
      }
      else if (FDocumentationId == "fulladd")
      {
        _TemplateGuideRec.AuditStepTemplate = TAuditStepOptions.asoOpenUtvAuditStepTemplate;
      }
      else if (FDocumentationId == "fullacc")
      {
        _TemplateGuideRec.AuditStepTemplate = TAuditStepOptions.asoOpenOwnCompanyTemplate;
      }

      // Select relevant Radiobutton in GrpRtg (Ordbehandlingsmall); the bit masks give the buttons to disable
      switch (_TemplateGuideRec.AuditStepTemplate)
      {
        // Example: mask 15 is binary 1111, so items 0 to 3 are disabled, 4 and 5 stay usable, and
        // item 4 is selected.
        case TAuditStepOptions.asoOpenOwnCompanyTemplate:
          SelectTemplateRadioButton(4, 15);
          break;
        case TAuditStepOptions.asoOpenRevisionAuditStepTemplate:
          SelectTemplateRadioButton(0, 14);
          break;
        case TAuditStepOptions.asoOpenReviewAuditStepTemplate:
          SelectTemplateRadioButton(1, 13);
          break;
        case TAuditStepOptions.asoOpenUtvAuditStepTemplate:
          SelectTemplateRadioButton(2, 11);
          break;
        case TAuditStepOptions.asoOpenAssistanceAuditStepTemplate:
          SelectTemplateRadioButton(3, 7);
          break;
        default:
          // Any other option tries item 5 and disables items 0 to 2.
          SelectTemplateRadioButton(5, 7);
          break;
      }
    }

    /// <summary>
    /// Walks GrpRtg's child components in component order and enables or disables each one by its
    /// bit in DisabledButtons; only the first eight components can be disabled this way. When no
    /// old word-processing template exists, the requested index is selected only if that button
    /// stayed enabled. Otherwise item 5 is tried. If the button it tries is disabled, the current
    /// selection is kept.
    /// </summary>
    private void SelectTemplateRadioButton(int index, int DisabledButtons)
    {
      int ButtonCount = TComponentHelper.get_ComponentCount(GrpRtg);
      for (int i = 0; i < ButtonCount; i++)
      {
        TRadioButton Button = TComponentHelper.get_Components(GrpRtg, i) as TRadioButton;
        // Example: DisabledButtons 11 is binary 1011, which disables components 0, 1 and 3 and
        // leaves 2, 4 and 5 enabled.
        if ((i < 8) && ((DisabledButtons & (1 << i)) != 0))
          Button.Enabled = false;
        else
          Button.Enabled = true;
      }

      if (!_TemplateGuideRec.OldWpTemplateExist)
      {
        if ((TComponentHelper.get_Components(GrpRtg, index) as TRadioButton).Enabled)
          GrpRtg.ItemIndex = index;
      }
      else if ((TComponentHelper.get_Components(GrpRtg, 5) as TRadioButton).Enabled)
        GrpRtg.ItemIndex = 5;
    }

    /// <summary>
    /// Closes every open view and shows the start page before asking, even when the answer will be
    /// No. The question is asked only when an audit-step template already exists and the guide was
    /// not opened for a new file. In every other case it returns true without asking.
    /// </summary>
    private static bool ConfirmRecreateAuditStepTemplate(TAuditStorageUnit AuditStorageUnit, TTemplateGuideRec TemplateGuideRec)
    {
      TViewUtils.CloseAllViews();
      TNavigationViewServices.NavigationView.ActivateStartPage();

      if ((TAuditStepHandler.FindAuditStepTemplate(AuditStorageUnit) != null) && !TemplateGuideRec.CalledFromNew &&
        (TMEPMessages.AskMsg(1207, "Du har valt att skapa om åtgärdsbanksmallen. Detta leder till att noteringar, status osv nollställs. Vill du fortsätta?", TAskMsgBtn.abYesNo) != TAskMsgResult.arYes))
        return false;
      return true;
    }

    /// <summary>
    /// Loads into the storage unit only the parts it still lacks. These are the standard audit-step
    /// template when none exists, and the AB_20xx.arm row template with the language's default
    /// chart-of-accounts metadata when no row template is loaded. The country's default
    /// word-processing archive is loaded when there are no word-processing models. Each part is
    /// checked on its own, so parts already present are left untouched.
    /// </summary>
    internal static void DefaultTemplate(TBaseAppStorageUnit AppStorageUnit, TTemplateGuideRec TemplateGuideRec)
    {
      TAuditStorageUnit AuditStorageUnit = AppStorageUnit as TAuditStorageUnit;

      if (TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit) == null)
        LoadATGFromFile(AuditStorageUnit, TTemplate.tpAuditStepTemplate, "");

      if (!AuditStorageUnit.AccountRowModelManager.IsTemplateLoaded())
      {
        // The five metadata values are reset to the defaults for the unit's local language, so
        // they describe the row template just loaded rather than an earlier one.
        AuditStorageUnit.UpdateRowManagerTemplate(TMEPGlobal.GetInstance().ProgramPath + "AB_20xx.arm", TemplateGuideRec.KeepIntervals);
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts, AuditStorageUnit.GetMetadataDefaultValue(AuditStorageUnit.LocalLanguage, TReMetaData.mdChartOfAccounts));
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts_Company, AuditStorageUnit.GetMetadataDefaultValue(AuditStorageUnit.LocalLanguage, TReMetaData.mdChartOfAccounts_Company));
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts_Filter, AuditStorageUnit.GetMetadataDefaultValue(AuditStorageUnit.LocalLanguage, TReMetaData.mdChartOfAccounts_Filter));
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdAccountsManagerDescription, AuditStorageUnit.GetMetadataDefaultValue(AuditStorageUnit.LocalLanguage, TReMetaData.mdAccountsManagerDescription));
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdAccountsManagerTemplateName, AuditStorageUnit.GetMetadataDefaultValue(AuditStorageUnit.LocalLanguage, TReMetaData.mdAccountsManagerTemplateName));
        TCompData.SetClosingAccRowMFileImport_DateOfFileImport(AuditStorageUnit, true);
      }

      if (AuditStorageUnit.WpModelManager.ModelsCount < 1)
      {
        // The selection list is freed whether or not the country supplies a default archive; when
        // GetDefaultWpTemplateArchive returns false, nothing is loaded.
        TWpSelectionList WpSelectionList = new TWpSelectionList();
        WpSelectionList.AllFiles = true;
        string ArchiveFileName;
        TTemplateType TemplateType;
        if (AuditStorageUnit.CountrySpecific.GetDefaultWpTemplateArchive(out ArchiveFileName, out TemplateType))
          TWpTemplateFunctions.Instance.LoadTemplatesFromArchive(AuditStorageUnit, ArchiveFileName, WpSelectionList);
        WpSelectionList.Free();
      }
    }

    internal void SetDefaultValues()
    {
      ExistingDocTemplates_CheckBox.Checked = true;
      CurrentTemplatesList_CheckListBox.Visible = true;
      Delete_Button.Visible = CurrentTemplatesList_CheckListBox.Visible;

      TAuditStorageUnit AuditStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

      // For a unit whose language code appears in "sve,dan", the third grouping item is removed.
      // The count check stops this from deleting a second item if the method runs again on the
      // same form.
      if ((GrpAccount.Items.Count == 3) && Borland.Vcl.Units.StrUtils.AnsiContainsText("sve,dan", AuditStorageUnit.LocalLanguage))
      {
        GrpAccount.Items.Delete(2);
      }

      // For a new Danish file with no stored chart of accounts, the fifth template option is
      // removed from a five-item group.
      if ((GrpRtg.Items.Count == 5) && _TemplateGuideRec.CalledFromNew &&
        string.IsNullOrEmpty(AuditStorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts)) && Borland.Vcl.Units.StrUtils.AnsiContainsText("dan", AuditStorageUnit.LocalLanguage))
      {
        GrpRtg.Items.Delete(4);
      }

      // OnClick is detached while ItemIndex is set, so the assignment cannot call GrpAccountClick
      // and run UpdateValues before the form is set up; the handler is attached again right after.
      GrpAccount.OnClick = null;
      GrpAccount.Enabled = !_TemplateGuideRec.LockToNewestChartOfAccount;
      GrpAccount.ItemIndex = TranslateStringToChartOfAccountsGroupIndex(AuditStorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts));
      GrpAccount.OnClick = new TNotifyEvent(GrpAccountClick);

      ChkBehallAvsn.Checked = true;

      // Select relevant Radiobutton in GrpRtg (Ordbehandlingsmall)
      switch (_TemplateGuideRec.AuditStepTemplate)
      {
        // Same option-to-item mapping as in AmountOfDocRadioButtonClick, but here no button is
        // disabled and nothing depends on OldWpTemplateExist.
        case TAuditStepOptions.asoOpenRevisionAuditStepTemplate:
          GrpRtg.ItemIndex = 0;
          break;
        case TAuditStepOptions.asoOpenReviewAuditStepTemplate:
          GrpRtg.ItemIndex = 1;
          break;
        case TAuditStepOptions.asoOpenUtvAuditStepTemplate:
          GrpRtg.ItemIndex = 2;
          break;
        case TAuditStepOptions.asoOpenAssistanceAuditStepTemplate:
          GrpRtg.ItemIndex = 3;
          break;
        case TAuditStepOptions.asoOpenOwnCompanyTemplate:
          GrpRtg.ItemIndex = 4;
          break;
        default:
          GrpRtg.ItemIndex = 5;
          break;
      }

      // Select relevent Radiobutton in GrpAsStatus (Arbetspapper komplettera markup/ta bort markup)
      switch (_TemplateGuideRec.AuditStepStatus)
      {
        case TAuditStepOptions.asoMarkAllSteps:
          GrpAsStatus.ItemIndex = 1;
          break;
        case TAuditStepOptions.asoUnmarkAllSteps:
          GrpAsStatus.ItemIndex = 2;
          break;
        default:
          GrpAsStatus.ItemIndex = 0;
          break;
      }

      // Adds the audit-step template names to LstAtgTemplate without clearing it first.
      ReadAtgTemplates();
    }

    /// <summary>
    /// The last page is 5 for a new-year run and 4 otherwise. On the last page Next becomes the
    /// finish button, enabled only when OkToQuit agrees, and its ModalResult closes the dialog with
    /// OK. On other pages ModalResult is cleared, so a click only turns the page. Print is enabled
    /// only on page 3. Focus goes to Next when it is enabled, otherwise to Prev.
    /// </summary>
    internal void SetButtonStatus()
    {
      int LastPage;
      if (_TemplateGuideRec.CalledFromNewYear)
        LastPage = 5;
      else
        LastPage = 4;
      BtnPrev.Enabled = (NbkGuide.PageIndex > 0);
      BtnNext.Enabled = true;
      BtnPrint.Enabled = (NbkGuide.PageIndex == 3);
      if (NbkGuide.PageIndex == LastPage)
      {
        BtnNext.Caption = "S&lutför";
        BtnNext.Enabled = OkToQuit();
        BtnNext.ModalResult = Borland.Vcl.Units.Controls.mrOk;
      }
      else
      {
        BtnNext.Caption = "&Nästa >";
        BtnNext.Enabled = true;
        BtnNext.ModalResult = Borland.Vcl.Units.Controls.mrNone;
      }

      if (BtnNext.Enabled)
        BtnNext.SetFocus();
      else if (BtnPrev.Enabled)
        BtnPrev.SetFocus();
    }

    /// <summary>
    /// On page 2, when section templates are listed and keeping the current sections is not ticked,
    /// the first template is focused and selected. Page 4 rebuilds the word-processing template
    /// list each time it is reached.
    /// </summary>
    internal void CheckPage()
    {
      switch (NbkGuide.PageIndex)
      {
        case 2:
          if ((LstAvsn.Items.Count > 0) && !ChkBehallAvsn.Checked)
          {
            LstAvsn.SetFocus();
            LstAvsn.ItemIndex = 0;
          }
          break;
        case 4:
          InitTemplateList();
          break;
      }
    }

    /// <summary>
    /// Rebuilds the section template list from *.arm files of kind AccountRowManager, filtered by
    /// the grouping selected in GrpAccount. It searches the program folder and also the templates
    /// folder when that is a different path. The second search is skipped when both paths are equal
    /// ignoring case, so no template is listed twice.
    /// </summary>
    internal void ReadAvsnTemplates()
    {
      LstAvsn.Clear();
      FMetaDataList.Clear();

      string Filter = UpdateChartOfAccountsFilter();

      TTemplateManager.GetTemplateList(TTemplateManager.n.bc,
        TMEPGlobal.GetInstance().ProgramPath, "*.arm", "AccountRowManager", Filter,
        TTemplateKind.tktStandard, FMetaDataList, "");

      if (!Borland.Vcl.Units.SysUtils.AnsiSameText(TMEPGlobal.GetInstance().ProgramPath, RePaths.Units.RePaths.GetTemplatesPath(true)))
        TTemplateManager.GetTemplateList(TTemplateManager.n.bc,
          RePaths.Units.RePaths.GetTemplatesPath(true), "*.arm", "AccountRowManager", Filter,
          TTemplateKind.tktStandard, FMetaDataList, "");

      for (int i = 0; i < FMetaDataList.Count; i++)
      {
        TTemplateMetadata TemplateMetaData = FMetaDataList.get_Items(i) as TTemplateMetadata;
        LstAvsn.Items.Add(TemplateMetaData.Description);
      }
    }

    /// <summary>
    /// Builds a ChartOfAccounts/CompanyType filter from the local language and the selected
    /// GrpAccount item. It also stores both the grouping string and the filter in the record as the
    /// new chart of accounts. For Norwegian units the company type maps to AS, ASA or STIF, with AS
    /// for any other type; for example, type "Stiftelse" with item 1 gives
    /// "ChartOfAccounts=NS4102,CompanyType=STIF". Swedish and Danish use "*" as the company type.
    /// Any other language or index leaves the filter empty.
    /// </summary>
    private string UpdateChartOfAccountsFilter()
    {
      TAuditStorageUnit AuditStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;
      string Result = "";

      if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditStorageUnit.LocalLanguage, "nor"))
      {
        string CompanyTypeCode;
        string CompanyType = TCompData.GetCompanyType(AuditStorageUnit);
        if (Borland.Vcl.Units.SysUtils.AnsiSameText(CompanyType, "Aksjeselskap (AS)"))
          CompanyTypeCode = "AS";
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText(CompanyType, "Allmennaksjeselskap (ASA)"))
          CompanyTypeCode = "ASA";
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText(CompanyType, "Stiftelse"))
          CompanyTypeCode = "STIF";
        else
          CompanyTypeCode = "AS";

        switch (GrpAccount.ItemIndex)
        {
          case 0:
            Result = "ChartOfAccounts=None,CompanyType=" + CompanyTypeCode;
            break;
          case 1:
            Result = "ChartOfAccounts=NS4102,CompanyType=" + CompanyTypeCode;
            break;
          case 2:
            Result = "ChartOfAccounts=None,CompanyType=" + CompanyTypeCode;
            break;
        }
      }
      else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditStorageUnit.LocalLanguage, "sve"))
      {
        switch (GrpAccount.ItemIndex)
        {
          case 0:
            Result = "ChartOfAccounts=BAS96,CompanyType=*";
            break;
          case 1:
            Result = "ChartOfAccounts=BAS20XX,CompanyType=*";
            break;
        }
      }
      else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditStorageUnit.LocalLanguage, "dan"))
      {
        switch (GrpAccount.ItemIndex)
        {
          case 0:
            Result = "ChartOfAccounts=ART,CompanyType=*";
            break;
          case 1:
            Result = "ChartOfAccounts=FUNKTION,CompanyType=*";
            break;
        }
      }

      _TemplateGuideRec.NewChartOfAccounts = TranslateChartOfAccountsGroupToString();
      _TemplateGuideRec.NewChartOfAccountsFilter = Result;
      return Result;
    }

    /// <summary>
    /// Fetches the audit-step template files whose types the country allows, passing those types as
    /// one string. Their metadata names are added to LstAtgTemplate in list order. The list is kept
    /// in _AuditStepTemplateList and freed in FormClose.
    /// </summary>
    internal void ReadAtgTemplates()
    {
      TAuditStorageUnit AuditStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

      string CopiableAuditStepTemplates = ReSimpleTypesUnit.Units.ReSimpleTypesUnit.TemplateTypesToString(AuditStorageUnit.CountrySpecific.PossibleAuditStepTemplateTypes());

      _AuditStepTemplateList = TTemplateHandler.GetTemplateList(TTemplate.tpAuditStepTemplate, CopiableAuditStepTemplates);
      for (int i = 0; i < _AuditStepTemplateList.Count; i++)
      {
        TTemplateFile TemplateFile = _AuditStepTemplateList.get_Items(i) as TTemplateFile;
        LstAtgTemplate.Items.Add(TemplateFile.TemplateMetaDataRec.Name);
      }
    }

    /// <summary>
    /// Every control event passes its change flags here. The branches run in a fixed order, and
    /// each may update controls and OR in further flags that later branches test, so moving a
    /// branch changes what cascades. Example: CHG_Account (4) reloads the section list and adds
    /// CHG_StdChk, giving 20. With no section selected, the StdChk branch then does nothing, and
    /// the pass ends with the button and error-message updates. StopRec makes calls raised by the
    /// control changes made here return at once.
    /// </summary>
    internal void UpdateValues(ushort Changes)
    {
      TAuditStorageUnit lAuditStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

      if (!StopRec)
      {
        StopRec = true;

        if ((Changes & CHG_Account) != 0)
        {
          // With no row template loaded there are no current sections to keep, so the keep box is
          // unticked and disabled.
          if (!lAuditStorageUnit.AccountRowModelManager.IsTemplateLoaded())
          {
            ChkBehallAvsn.Checked = false;
            ChkBehallAvsn.Enabled = false;
            LstAvsn.ItemIndex = -1;
          }
          else
          {
            string sa = lAuditStorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts);

            // A stored grouping that differs, ignoring case, from the one now selected also rules
            // out keeping the current sections. An empty stored value is treated as matching.
            if (!string.IsNullOrEmpty(sa) && !Borland.Vcl.Units.SysUtils.AnsiSameText(sa, TranslateChartOfAccountsGroupToString()))
            {
              ChkBehallAvsn.Checked = false;
              ChkBehallAvsn.Enabled = false;
              LstAvsn.ItemIndex = -1;
            }
            else
            {
              ChkBehallAvsn.Enabled = true;
              ChkBehallAvsn.Checked = true;
              LstAvsn.ItemIndex = -1;
            }
          }
          ReadAvsnTemplates();
          Changes = (ushort)(Changes | CHG_StdChk);
        }

        // Ticking keep clears any chosen section template and passes the change on to the StdChk
        // branch.
        if (((Changes & CHG_UseStdChk) != 0) && ChkBehallAvsn.Checked)
        {
          LstAvsn.ItemIndex = -1;
          Changes = (ushort)(Changes | CHG_StdChk);
        }

        // Choosing a section template unticks keep, since the two choices exclude each other.
        if (((Changes & CHG_StdChk) != 0) && (LstAvsn.ItemIndex >= 0))
        {
          ChkBehallAvsn.Checked = false;
          Changes = (ushort)(Changes | CHG_UseStdChk);
        }

        // Changing the template option clears the audit-step bank choice. The bank list can be
        // used only while GrpRtg item 4 is selected.
        if ((Changes & CHG_OwnDefTemplate) != 0)
        {
          LstAtgTemplate.ItemIndex = -1;
          LstAtgTemplate.Enabled = GrpRtg.ItemIndex == 4;
          Changes = (ushort)(Changes | CHG_AtgTemplate);
        }

        // Page checks run after the value branches, so CheckPage sees the updated list selection
        // and keep tick.
        if ((Changes & CHG_Page) != 0)
        {
          CheckPage();
        }

        SetButtonStatus();
        CheckForErrMsg();
        StopRec = false;
      }
    }

    /// <summary>
    /// Maps a stored chart-of-accounts string to a GrpAccount item for the unit's language;
    /// TranslateChartOfAccountsGroupToString does the reverse. Comparisons ignore case. Unknown
    /// values fall back to item 1 for Norwegian and for any other language, to 2 for Swedish and to
    /// 0 for Danish. A Swedish unit locked to the newest chart always gets item 1.
    /// </summary>
    internal int TranslateStringToChartOfAccountsGroupIndex(string ChartOfAccountsString)
    {
      TAuditStorageUnit AppStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

      int Result = 1;
      if (Borland.Vcl.Units.SysUtils.AnsiSameText(AppStorageUnit.LocalLanguage, "nor"))
      {
        if (Borland.Vcl.Units.SysUtils.AnsiSameText("old NS4102", ChartOfAccountsString))
          Result = 0;
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText("NS4102", ChartOfAccountsString))
          Result = 1;
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText("None", ChartOfAccountsString))
          Result = 2;
      }
      else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AppStorageUnit.LocalLanguage, "sve"))
      {
        if (_TemplateGuideRec.LockToNewestChartOfAccount) // for selected templates the newest chart of accounts is the only choice
          Result = 1;
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText("{8B553F4E-3A1E-4A35-A598-23FE092199C4}", ChartOfAccountsString))
          Result = 0;
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText("{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}", ChartOfAccountsString))
          Result = 1;
        else
          Result = 2;
      }
      else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AppStorageUnit.LocalLanguage, "dan"))
      {
        if (Borland.Vcl.Units.SysUtils.AnsiSameText("Artsopdelt", ChartOfAccountsString))
          Result = 0;
        else if (Borland.Vcl.Units.SysUtils.AnsiSameText("Funktionsopdelt", ChartOfAccountsString))
          Result = 1;
        else
          Result = 0;
      }
      return Result;
    }

    /// <summary>
    /// Gives the stored string for the selected GrpAccount item in the unit's language. The result
    /// is empty for other languages, for no selection (-1) and for Norwegian index 3 or higher.
    /// </summary>
    internal string TranslateChartOfAccountsGroupToString()
    {
      TAuditStorageUnit AppStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

      string Result = "";
      if (Borland.Vcl.Units.SysUtils.AnsiSameText(AppStorageUnit.LocalLanguage, "nor"))
      {
        switch (GrpAccount.ItemIndex)
        {
          case 0: Result = "old NS4102"; break;
          case 1: Result = "NS4102"; break;
          case 2: Result = "None"; break;
        }
      }
      else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AppStorageUnit.LocalLanguage, "sve"))
      {
        switch (GrpAccount.ItemIndex)
        {
          case 0: Result = "{8B553F4E-3A1E-4A35-A598-23FE092199C4}"; break;
          case 1: Result = "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}"; break;
          case 2: Result = "None"; break;
        }
      }
      else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AppStorageUnit.LocalLanguage, "dan"))
      {
        switch (GrpAccount.ItemIndex)
        {
          case 0: Result = "Artsopdelt"; break;
          case 1: Result = "Funktionsopdelt"; break;
          case 2: Result = "None"; break;
        }
      }
      return Result;
    }

    internal void UpdateWpTemplate()
    {
      // Passes the record by ref to the frame, so the frame's UpdateTemplate can change it in
      // place.
      TemplateFileListPanelFrame.UpdateTemplate(ref _TemplateGuideRec);
    }

    internal void Init()
    {
      // Creates the frame only once, gives it its panel's bounds, parents it there and aligns it
      // to fill the panel; later calls do nothing.
      if (TemplateFileListPanelFrame == null)
      {
        TemplateFileListPanelFrame = new TTemplateFileList_Frame(this);
        TemplateFileListPanelFrame.BoundsRect = TemplateFileListFramePanel.BoundsRect;
        TemplateFileListPanelFrame.Parent = TemplateFileListFramePanel;
        TemplateFileListPanelFrame.Align = TAlign.alClient;
      }
    }

    /// <summary>
    /// Runs each time page 4 is checked. It makes sure the frame exists, reads word-processing
    /// templates into _WpColl and records in LeaveWpTemplate whether the unit already has document
    /// models. It then refreshes the current-templates list and initialises the frame. The frame
    /// finally preselects the archive group that matches the audit-step template option, with
    /// "Alle" for own-company and any other option.
    /// </summary>
    internal void InitTemplateList()
    {
      TAuditStorageUnit AuditStorageUnit = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;
      Init();
      ReadWpTemplates();

      _TemplateGuideRec.LeaveWpTemplate = AuditStorageUnit.DgdModelManager.ModelsCount > 0;

      UpdateCurrentTemplatesList();

      TemplateFileListPanelFrame.Init(_TemplateGuideRec.AppStorageUnit, TMEPGlobal.GetInstance().ProgramPath, _WpColl, ref _TemplateGuideRec);
      switch (_TemplateGuideRec.AuditStepTemplate)
      {
        case TAuditStepOptions.asoOpenRevisionAuditStepTemplate:
          TemplateFileListPanelFrame.ChooseTemplate("Revision");
          break;
        case TAuditStepOptions.asoOpenReviewAuditStepTemplate:
          TemplateFileListPanelFrame.ChooseTemplate("Review");
          break;
        case TAuditStepOptions.asoOpenUtvAuditStepTemplate:
          TemplateFileListPanelFrame.ChooseTemplate("Udvidet");
          break;
        case TAuditStepOptions.asoOpenAssistanceAuditStepTemplate:
          TemplateFileListPanelFrame.ChooseTemplate("Assistance");
          break;
        default:
          TemplateFileListPanelFrame.ChooseTemplate("Alle");
          break;
      }
    }

    /// <summary>
    /// Applies a finished record to its storage unit in a fixed order. First come the new row
    /// template and chart-of-accounts metadata, when a path was chosen. Next is a reloaded standard
    /// audit-step template for the revision option, once confirmed, then selection-query changes,
    /// and last the word-processing templates from the chosen archive. A step is skipped when its
    /// path is empty, its selection is null or its option does not apply.
    /// </summary>
    internal static void UpdateFromTemplate(TTemplateGuideRec TemplateGuideRec)
    {
      TAuditStorageUnit AuditStorageUnit = TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;

      if (!string.IsNullOrEmpty(TemplateGuideRec.NewAccountsManagerFilePath))
      {
        AuditStorageUnit.UpdateRowManagerTemplate(TemplateGuideRec.NewAccountsManagerFilePath, TemplateGuideRec.KeepIntervals);
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts, TemplateGuideRec.NewChartOfAccounts);
        // Unlike DefaultTemplate, the company metadata is taken from the unit's current company
        // type rather than from language defaults.
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts_Company, TCompData.GetCompanyType(AuditStorageUnit));
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts_Filter, TemplateGuideRec.NewChartOfAccountsFilter);
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdAccountsManagerDescription, TemplateGuideRec.NewAccountsManagerDescription);
        AuditStorageUnit.SetMetadataValue(TReMetaData.mdAccountsManagerTemplateName, TemplateGuideRec.NewAccountsManagerTemplateName);
        TCompData.SetClosingAccRowMFileImport_DateOfFileImport(AuditStorageUnit, true);
      }

      if ((TemplateGuideRec.AuditStepTemplate == TAuditStepOptions.asoOpenRevisionAuditStepTemplate) &&
        ConfirmRecreateAuditStepTemplate(AuditStorageUnit, TemplateGuideRec))
        LoadATGFromFile(AuditStorageUnit, TTemplate.tpAuditStepTemplate, "");

      // Applies only when the selection-query option was shown. Existing queries are removed only
      // if UseSelectionQueries is false and the user confirms. When no queries exist and the
      // option is true, template connections are inserted for all posts.
      if (TemplateGuideRec.UseSelectionQueriesVisible)
      {
        if (TAuditStepHandler.SelectionQueriesExists(AuditStorageUnit))
        {
          if (!TemplateGuideRec.UseSelectionQueries &&
            (TMEPMessages.AskMsg(1484, "Alla urvalsfrågor kommer att tas bort från åtgärderna!" +
                                       "Du kommer att förlora eventuella justeringar som du " +
                                       "gjort i urvalsfrågorna samt kopplingen till dina skapade " +
                                       "urvalsrapporter. (Eventuella skapade urvalsrapporter ligger " +
                                       "dock kvar på fliken Rapportering under rubriken TA-rapporter.)\r\n" +
                                       "Vill du fortsätta?", TAskMsgBtn.abYesNo) == TAskMsgResult.arYes))
            TAuditStepHandler.RemoveAllSelectionQueries(AuditStorageUnit);
        }
        else if (TemplateGuideRec.UseSelectionQueries)
          TAuditStepHandler.InsertTemplateConnectionsForAllPosts(AuditStorageUnit, false);
      }

      // Views are closed before document templates are deleted and reloaded. With AllFiles every
      // document template is deleted; otherwise only those in the selection are. The archive is
      // then loaded through the same selection.
      if (!string.IsNullOrEmpty(TemplateGuideRec.NewWpFilePath) && (TemplateGuideRec.DocSelect != null))
      {
        TViewUtils.CloseAllViews();
        TNavigationViewServices.NavigationView.ActivateStartPage();

        if (TemplateGuideRec.DocSelect.AllFiles)
          TWpRoutines.DeleteAllDgdTemplates(AuditStorageUnit);
        else
          TWpRoutines.DeleteDgdTemplates(AuditStorageUnit, TemplateGuideRec.DocSelect);

        TWpTemplateFunctions.Instance.LoadTemplatesFromArchive(AuditStorageUnit, TemplateGuideRec.NewWpFilePath, TemplateGuideRec.DocSelect);
      }
    }

    internal void FillYearConv_CheckListBox() => FillYearConv(YearConv_CheckListBox);

    /// <summary>The same for any guide's list (the Swedish guide's too).</summary>
    internal static void FillYearConv(TCheckListBox YearConv_CheckListBox)
    {
      // Adds one item per conversion type whose bit is set in the app's conversion IDs, in enum
      // order, each ticked as stored. Count tracks the index of the item just added, because
      // set_Checked needs it. For example, if only types 0 and 2 are set, the mask has value 5 and
      // two items are added, at indexes 0 and 1.
      int Count = 0;
      YearConv_CheckListBox.Clear();
      TConvTypes ConversionIDs = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDs();
      foreach (TConvType aConvType in Enum.GetValues(typeof(TConvType)))
      {
        if ((((ushort)ConversionIDs) & (1 << (int)aConvType)) != 0)
        {
          TConvObj LoConvObj = new TConvObj();
          LoConvObj.ConvType = aConvType;
          LoConvObj.ConvLabel = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDVisualLabel(aConvType);
          LoConvObj.ConvHelpText = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDVisualHelpText(aConvType);
          LoConvObj.ConvChecked = RePaths.Units.RePaths.GetYearConvTask(aConvType);
          YearConv_CheckListBox.AddItem(AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDVisualLabel(aConvType), LoConvObj);
          YearConv_CheckListBox.set_Checked(Count, LoConvObj.ConvChecked);
          Count++;
        }
      }
    }

    public void YearConv_CheckListBoxClick(object Sender)
    {
      // Shows the help text stored in the clicked item's object; the memo is cleared first.
      Explanation_Memo.Clear();
      TCheckListBox ListBox = Sender as TCheckListBox;
      Explanation_Memo.Text = (ListBox.Items.get_Objects(ListBox.ItemIndex) as TConvObj).ConvHelpText;
    }

    public void YearConv_CheckListBoxClickCheck(object Sender) => TakeYearConvChecks(Sender as TCheckListBox);

    /// <summary>Copies each item's tick to its object, which ShowDlg reads (the Swedish guide's list too).</summary>
    internal static void TakeYearConvChecks(TCheckListBox ListBox)
    {
      // Runs after each tick change, so the objects hold the list's ticks when ShowDlg reads them
      // through RunYearConvTasks.
      for (int i = 0; i < ListBox.Count; i++)
      {
        (ListBox.Items.get_Objects(i) as TConvObj).ConvChecked = ListBox.get_Checked(i);
      }
    }

    //Checklist functionality

    public void FormActivate(object Sender)
    {
      // Points the view at the active storage unit's models and at the documentation guide's
      // address. These must be set before the question list is reconnected at the end.
      MvView.ModelManager = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager;
      MvView.BaseAddress = ((TMvDocumentationGuideModel)(object)FAuditFormMd).GetDocumentationGuideModel().GetAddress().GetAsString();

      TStrMd lAmountOfDocModel = TMvUtil.GetModel(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, AmountOfDocModelPath) as TStrMd;
      TBaseCountrySpecific lCountrySpecific = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.CountrySpecific;

      // The loop condition makes later activations skip button creation. Buttons are 15 pixels
      // apart, with an extra 4-pixel gap from the fourth button on; for example, i = 3 is placed
      // at top 49 instead of 45.
      for (int i = 0; !FAmountOfDocButtonsCreated && (i < lCountrySpecific.AmountOfDocumentationCount()); i++)
      {
        int lOffset;
        if (i > 2)
          lOffset = 4;
        else
          lOffset = 0;

        TRadioButton lRadioButton = new TRadioButton(this);
        lRadioButton.Parent = DocLimitationPanel;
        lRadioButton.SetBounds(8, i * 15 + lOffset, 400, 15);

        lRadioButton.Tag = i;
        lRadioButton.Caption = lCountrySpecific.AmountOfDocumentationId(i, false);
        // Checked is set before OnClick is assigned, so setting it raises no event. For the button
        // matching the stored id, the handler is then called directly, so the template option and
        // GrpRtg follow the stored level.
        lRadioButton.Checked = Borland.Vcl.Units.SysUtils.SameText(lAmountOfDocModel.Value, lCountrySpecific.AmountOfDocumentationId(i, true));

        lRadioButton.OnClick = new TNotifyEvent(AmountOfDocRadioButtonClick);

        if (lRadioButton.Checked)
        {
          AmountOfDocRadioButtonClick(lRadioButton);
        }
      }
      FAmountOfDocButtonsCreated = true;
      // The panel keeps room for one extra 15-pixel row; for example, 5 levels give a height of
      // 90.
      DocLimitationPanel.Height = (lCountrySpecific.AmountOfDocumentationCount() + 1) * 15;
      QuestionsMvEndless.ReconnectToView(MvView);
    }

    public void Delete_ButtonClick(object Sender)
    {
      // After confirmation, deletes each ticked template, passing its full list text, then
      // rebuilds the list from the storage unit.
      if (TMEPMessages.AskMsg(1272, "Valda dokumentmallar kommer att raderas från revisionsfilen. Detta kan inte ångras! (Ordbehandlingsmallen måste i så fall läsas in igen.)\r\n" +
        "Vill du fortsätta?", TAskMsgBtn.abYesNo) == TAskMsgResult.arYes)
      {
        TAuditStorageUnit auditstorage = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;
        for (int i = 0; i < CurrentTemplatesList_CheckListBox.Count; i++)
        {
          if (CurrentTemplatesList_CheckListBox.get_Checked(i))
            TWpRoutines.DeleteDgdTemplate(auditstorage, CurrentTemplatesList_CheckListBox.Items.get_Strings(i));
        }
        UpdateCurrentTemplatesList();
      }
    }

    /// <summary>
    /// Lists each document model as its caption and archive name joined by "  -  ", and disables
    /// the entry when its template is an audit report. With no storage unit or no models, it shows
    /// one disabled placeholder line instead.
    /// </summary>
    internal void UpdateCurrentTemplatesList()
    {
      TAuditStorageUnit LoDataStore = _TemplateGuideRec.AppStorageUnit as TAuditStorageUnit;
      CurrentTemplatesList_CheckListBox.Clear();
      if ((LoDataStore != null) && (LoDataStore.DgdModelManager.ModelsCount > 0))
      {
        for (int i = 0; i < LoDataStore.DgdModelManager.ModelsCount; i++)
        {
          TDocumentGeneratorModel LoModel = LoDataStore.DgdModelManager[i];
          TAuditWpTemplateAttribute lWpTemplate = TWpRoutines.GetWpTemplateAttribute(LoModel);
          CurrentTemplatesList_CheckListBox.Items.Add(lWpTemplate.TemplateDocCaption + "  -  " + lWpTemplate.TemplateArchiveName);
          if (TMvAuditReportDanModel.IsAuditReport(TMvAuditReportDanModel.mu.btv, lWpTemplate.TemplateDocIdGuid))
            CurrentTemplatesList_CheckListBox.set_ItemEnabled(CurrentTemplatesList_CheckListBox.Count - 1, false);
        }
      }
      else
      {
        CurrentTemplatesList_CheckListBox.Items.Add(Resources.TemplateGuideForm_TemplateLibrayIsEmpty);
        CurrentTemplatesList_CheckListBox.set_ItemEnabled(CurrentTemplatesList_CheckListBox.Count - 1, false);
      }
    }
  }
}
