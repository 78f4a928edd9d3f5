/*
 * Shows the head assessment form: a checklist grid bound to "checklisten", a conclusion memo, and
 * embedded top-panel and form-checklist frames. InitGui first calls init to create both child
 * frames inside their panels. It then binds AssessmentView to the model manager and to the address
 * of the form's assessment model, applies colours and sizes, and initialises the child frames.
 * DoneGui frees those same two frames. The grid handlers paint menu rows and block their
 * selection, the update button reloads the checklist template after confirmation, and the link
 * label appends last year's conclusion text to the memo.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Samples.Spin;
using Borland.Vcl.SysInit;
namespace MvAssessmentHeadFrameUnit
{
  [Borland.Delphi.TUnitNameAttribute("MvAssessmentHeadFrameUnit")]
  public partial class TMvAssessmentHeadFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
  {
    public Borland.Vcl.TPanel BasePanel;
    public Borland.Vcl.TPanel FormCheckListPanel;
    public Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;
    public MvViewUnit.TView AssessmentView;
    public Borland.Vcl.TPanel MainTopPanel;
    public Borland.Vcl.TScrollBox BottomScrollBox;
    public Borland.Vcl.TPanel Conclusion_Panel;
    public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
    public Borland.Vcl.TMenuItem Restoreallquestions1;
    public Borland.Vcl.TPanel CheckListPanel;
    public Borland.Vcl.TPanel ChecklistMvEndless_Panel;
    public MvEndlessControlUnit.TMvEndless ChecklistEndless;
    public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
    public MvModelViewControlsUnit.TMvMemo Note_MvMemo;
    public MvModelViewControlsUnit.TMvMemo Caption_MvMemo;
    public Borland.Vcl.TShape Shape2;
    public MvModelViewControlsUnit.TMvMemo ConclusionTextMvMemo;
    public Borland.Vcl.TLabel ConclusionLabel;
    public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
    #region Event handlers
    
    /// <summary>
    /// Appends the value stored at "conclusion-last-year" in last year's model to the conclusion
    /// memo.
    /// </summary>
    public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender) => GetLastYearMemoText(ConclusionTextMvMemo, "conclusion-last-year");

    
    public void UpdateQuestionsSpeedButtonClick(object Sender)
    {
      // Asks for confirmation with message text 1364 and continues only when the dialog returns 6,
      // the VCL result for Yes.
      string        msgText = AuditBasicUnit.TAuditBasic.GetMsgText(1364);
      Borland.Vcl.TMsgDlgType  dlgType = Borland.Vcl.TMsgDlgType.mtInformation;
      TMsgDlgBtn[]  buttons = {TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo};
      if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(
                            msgText, dlgType, buttons, 0) == 6)
      {
        // Existing rows are cleared first, so the template load starts from an empty grid. If the
        // grid model is missing, the clear is skipped but the template still loads.
        MvModelUnit.TGridMd	aGridMd = AssessmentView.GetModel("checklisten") as MvModelUnit.TGridMd;
        if (aGridMd != null)
        aGridMd.DeleteAllRows();
        // The template file name joins two HardCodedFormId results with "-" and appends ".xcl".
        MvAssessmentUnit.TMvAssessmentModel.LoadTemplateFile(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(FFormData) as MvAssessmentUnit.TMvAssessmentModel.sz, 
                                                             String.Concat(MvAssessmentUnit.TMvAssessMModel.ta.bzy.HardCodedFormId(), "-", MvAssessmentUnit.TMvAssessmentHeadModel.sy.bzw.HardCodedFormId(),
                                                             ".xcl"), FFormData);
        ConclusionTextMvMemo.SetFocus();
      } //if
    }

    /// <summary>
    /// For menu rows the handler paints the cell itself and returns false; all other rows return
    /// true. Column 0 gets the bold caption and other columns a plain fill in the same fixed brush
    /// colour. The original brush colour is restored afterwards.
    /// </summary>
    public bool ChecklistEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
    {
      bool         Result = true;
      Borland.Vcl.TCanvas      aCan;
      int  isMenuRow;
      if (ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(AssessmentView.GetModel("checklisten") as MvModelUnit.TGridMd, "menu", ARow))
      isMenuRow = 1;      else
      isMenuRow = 0;
      if (isMenuRow != 0)
      {
        aCan                = (Sender as MvEndlessControlUnit.TMvEndless).Canvas;
        Borland.Vcl.TColor cl1              = aCan.Brush.Color;
        aCan.Brush.Color    = unchecked((Borland.Vcl.TColor)0xFF00000F);
        if (ACol == 0)
        {
          string cap            = MvUtilsUnit.TMvUtil.GetGridCellStrValue(AssessmentView.GetModel("checklisten") as MvModelUnit.TGridMd, 
                                                                          "caption",
                                                                          ARow);
          aCan.Font.Style       = Borland.Vcl.TFontStyles.fsBold;
          
          // Centres the caption vertically. With a row height of 24 and a text height of 14, the
          // caption starts 5 pixels below the cell top and 3 pixels in from the left.
          int tophei            = (ChecklistEndless.DefaultRowHeight - aCan.TextHeight(cap)) / 2;
            aCan.TextRect(      ARect, ARect.Left + 3, ARect.Top + tophei, cap);
          aCan.Font.Style       = 0;
        } //if
        else aCan.FillRect(ARect);

        aCan.Brush.Color      = cl1;
        Result                = false;
      } //if
      // This runs after the restore above, so column 0 of every row leaves the canvas brush in the
      // disabled colour.
      if (ACol == 0)
      (Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
      return Result;
    }

    /// <summary>
    /// Same rule as the draw handler: rows above 0 flagged in the "menu" column of "checklisten"
    /// cannot be selected, and row 0 is not tested.
    /// </summary>
    public void ChecklistEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
    {
      bool bTest;
      int  isMenuRow;
      if (ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(AssessmentView.GetModel("checklisten") as MvModelUnit.TGridMd, "menu", ARow))
      isMenuRow = 1;      else
      isMenuRow = 0;
      bTest      = isMenuRow != 0;
      CanSelect  = !bTest;
    }

    
    #endregion
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal MvAssessmentUnit.TMvAssessmentModel FFormData;
    internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    /// <summary>
    /// Creates both child frames, owned by this frame, and places each inside its host panel. It
    /// must run before InitGui touches TopPanel_Frame or FormCheckList_Frame.
    /// </summary>
    internal void init()
    {
      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
      TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
      TopPanel_Frame.Parent     = MainTopPanel;
      TopPanel_Frame.Visible    = true;
      FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this);
      FormCheckList_Frame.BoundsRect = FormCheckListPanel.BoundsRect;
      FormCheckList_Frame.Parent     = FormCheckListPanel;
      FormCheckList_Frame.Visible    = true;
    }
    internal void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      init();
      FAppStorageUnit = AppStorageUnit;
      // The head model is stored in a field typed as the assessment model. The view's base address
      // comes from the assessment model that the head model returns, not from the head model
      // itself.
      FFormData       = AuditFormMd as MvAssessmentUnit.TMvAssessmentHeadModel;
      AssessmentView.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
      AssessmentView.BaseAddress  = FFormData.GetAssessmentModel().GetAddress().GetAsString();

      BasePanel.ParentBackground  = false;
      BasePanel.Color             = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      MainTopPanel.Color          = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);

      FormCheckListPanel.Color   = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, ChecklistEndless);

      // The top panel height is taken from the value returned by the top frame's Init. The form
      // checklist panel is then fixed at 170 pixels.
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, 
                            AssessmentView.GetModel(""), true);
      TopPanel_Frame.Align       = Borland.Vcl.TAlign.alClient;
      FormCheckListPanel.Height  = 170;
      FormCheckList_Frame.Init(FAppStorageUnit, FFormData.ItemMd);
    }

    /// <summary>
    /// The interface members forward to the internal methods, so callers going through
    /// IAuditViewGui get the same behaviour.
    /// </summary>
    void AuditMvViewUnit.IAuditViewGui.InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, 
                                    AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      this.InitGui(ParentGui, AppStorageUnit, AuditFormMd);
    }

    /// <summary>
    /// Frees the two frames made by init; a later InitGui recreates them through init.
    /// </summary>
    internal void DoneGui()
    {
      TopPanel_Frame.Free();
      FormCheckList_Frame.Free();
    }
    void AuditMvViewUnit.IAuditViewGui.DoneGui()
    {
      this.DoneGui();
    }

    /// <summary>
    /// Returns null, so this frame supplies no help id of its own.
    /// </summary>
    internal string GetHelpId()
    {
      return null;
    }
    string AuditMvViewUnit.IAuditViewGui.GetHelpId()
    {
      return this.GetHelpId();
    }

    internal bool FilterNavigationKeys()
    {
      return true;
    }

    /// <summary>
    /// Looks up the first years entry of an assessment model for this form's Id and reads the
    /// string model at aAddress. If the text is non-empty, it focuses aMemo and appends the text. A
    /// missing model, a missing address or an empty string leaves the memo unchanged.
    /// </summary>
    public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
    {
      MvModelUnit.TMd       ffor = MvAssessmentUnit.TMvAssessmentModel.GetAssessmentModel(MvAssessmentUnit.TMvAssessmentModel.sz.bzx
      , FAppStorageUnit, "/root/years[1]/", FFormData.Id);
      string st;
      if (ffor != null)
      {
        ffor = ffor.GetModelWithAddress(aAddress);
        st = ((ffor != null ? ((ffor) as MvModelUnit.TStrMd).Value : ""));
        if (!string.IsNullOrEmpty(st))
        {
          aMemo.SetFocus();
          aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, 
                       st);
        } //if
      } //if
    }

    static TMvAssessmentHeadFrame()
    {
      // Forces the unit's class constructor to run before this frame type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssessmentHeadFrameUnit.Units.MvAssessmentHeadFrameUnit).TypeHandle);
    }

    public TMvAssessmentHeadFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  } //TMvAssessmentHeadFrame
}
