/*
 * Shows a single assessment form: a checklist grid bound to "checklist", conclusion and note
 * memos, and a top-panel frame. InitGui stores the storage unit and form model and creates the top
 * frame inside MainTopPanel. Init then binds AssessmentModelView to the model manager and to the
 * assessment model's address, applies colours through InitVisual, moves the grid to row 1 and
 * sizes the top panel. The grid handlers paint menu rows and block their selection, and the update
 * button reloads the checklist template after confirmation. GetHelpId picks an id from the
 * country-specific layer or from the form's class.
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
namespace MvAssessmentViewUnit
{
  [Borland.Delphi.TUnitNameAttribute("MvAssessmentViewUnit")]
  public partial class TMvAssessmentFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
  {
    public Borland.Vcl.TPopupMenu Assessment_PopupMenu;
    public Borland.Vcl.TMenuItem Restoreallquestions1;
    public MvViewUnit.TView AssessmentModelView;
    public Borland.Vcl.TScrollBox BottomScrollBox;
    public Borland.Vcl.TPanel CheckListPanel;
    public Borland.Vcl.TPanel ChecklistMvEndless_Panel;
    public Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;
    public MvEndlessControlUnit.TMvEndless AssessmentMvEndless;
    public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
    public MvModelViewControlsUnit.TMvMemo Note_MvMemo;
    public MvModelViewControlsUnit.TMvMemo Caption_MvMemo;
    public Borland.Vcl.TPanel Conclusion_Panel;
    public Borland.Vcl.TShape Shape2;
    public MvModelViewControlsUnit.TMvLabel MvLabel2;
    public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
    public MvModelViewControlsUnit.TMvMemo Conclusion_MvMemo;
    public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    public Borland.Vcl.TPanel Note_Panel;
    public Borland.Vcl.TShape Shape1;
    public MvModelViewControlsUnit.TMvLabel MvLabel4;
    public MvModelViewControlsUnit.TMvMemo MvMemo2;
    public Borland.Vcl.TPanel MainTopPanel;
#region Event handlers
    
    public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender) => GetLastYearMemoText(Conclusion_MvMemo , 
                                                                          "conclusion-last-year");

    
    /// <summary>
    /// Confirms with a fixed Swedish prompt about updating to the latest checklist version and
    /// removing all ticks and notes. Only the result 6, the VCL value for Yes, continues.
    /// </summary>
    public void UpdateQuestionsSpeedButtonClick(object Sender)
    {
      string        msgText = "Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?";
      Borland.Vcl.TMsgDlgType  dlgType = Borland.Vcl.TMsgDlgType.mtInformation;
      TMsgDlgBtn[]  buttons = {TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo};
      if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(
                             msgText, dlgType, buttons, 0) == 6)
      {
        // Clears the "checklist" grid, then reloads the template named after the form Id, so an Id
        // of "X" loads "X.xcl". Focus then moves to MvMemo2.
        MvModelUnit.TGridMd	aGridMd = AssessmentModelView.GetModel("checklist") as MvModelUnit.TGridMd;
        if (aGridMd != null)
        aGridMd.DeleteAllRows();
        MvAssessmentUnit.TMvAssessmentModel.LoadTemplateFile(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(FFormData) as MvAssessmentUnit.TMvAssessmentModel.sz, 
                                                             String.Concat(FFormData.Id, ".xcl"), FFormData);
        MvMemo2.SetFocus();
      } //if
    }

    
    /// <summary>
    /// Menu rows are drawn here and return false; other rows return true. Column 0 shows the bold
    /// caption with a top offset of (DefaultRowHeight - TextHeight) / 2, and other columns are
    /// filled with the same fixed colour.
    /// </summary>
    public bool AssessmentMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
    {
      bool         Result = true;
      Borland.Vcl.TCanvas      aCan;
      int  isMenuRow;
      if (ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(AssessmentModelView.GetModel("checklist") as MvModelUnit.TGridMd, "menu", ARow))
      isMenuRow = 1;      else
      isMenuRow = 0;
      if (isMenuRow != 0)
      {
        aCan                = (Sender as MvEndlessControlUnit.TMvEndless).Canvas;
        Borland.Vcl.TColor cl1              = aCan.Brush.Color;
        aCan.Brush.Color    = unchecked((Borland.Vcl.TColor)0xFF00000F);
        if (ACol == 0)
        {
          string cap            = MvUtilsUnit.TMvUtil.GetGridCellStrValue(AssessmentModelView.GetModel("checklist") as MvModelUnit.TGridMd, 
                                                                          "caption",
                                                                          ARow);
          aCan.Font.Style       = Borland.Vcl.TFontStyles.fsBold;
          
          int tophei            = (AssessmentMvEndless.DefaultRowHeight - aCan.TextHeight(cap)) / 2;
            aCan.TextRect(      ARect, ARect.Left + 3, ARect.Top + tophei, cap);
          aCan.Font.Style       = 0;
        } //if
        else aCan.FillRect(ARect);

        aCan.Brush.Color      = cl1;
        Result                = false;
      } //if
      // Applied after the brush restore, so column 0 always leaves the disabled colour on the
      // canvas.
      if (ACol == 0)
      (Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
      return Result;
    }

    
    /// <summary>
    /// Row 0 is never tested; higher rows can be selected only when their "menu" cell is false.
    /// </summary>
    public void AssessmentMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
    {
      bool bTest;
      int  isMenuRow;
      if (ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(AssessmentModelView.GetModel("checklist") as MvModelUnit.TGridMd, "menu", ARow))
      isMenuRow = 1;      else
      isMenuRow = 0;
      bTest      = isMenuRow != 0;
      CanSelect  = !bTest;
    }

    
    #endregion
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal MvAssessmentUnit.TMvAssessmentModel FFormData;
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    /// <summary>
    /// Needs FAppStorageUnit, FFormData and TopPanel_Frame to be set already, which InitGui does
    /// before calling it.
    /// </summary>
    internal void Init()
    {
      AssessmentModelView.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
      InitVisual();
      AssessmentModelView.BaseAddress  = FFormData.GetAssessmentModel().GetAddress().GetAsString();
      // Places the grid cursor on row 1 once the view is bound to its address.
      AssessmentMvEndless.Row = 1;
      // The top panel takes the height that the top frame's Init returns for the root model.
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, 
                            AssessmentModelView.GetModel(""), true);
      TopPanel_Frame.Align    = Borland.Vcl.TAlign.alClient;
    }
    
    /// <summary>
    /// Applies the colour scheme to the top panel, the scroll box, the conclusion memo and the
    /// grid.
    /// </summary>
    internal void InitVisual()
    {
      MainTopPanel.Color                  = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      BottomScrollBox.Color               = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);

      Conclusion_MvMemo.Color        = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);

      ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, AssessmentMvEndless);
    }

    public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      FAppStorageUnit = AppStorageUnit;
      FFormData       = AuditFormMd as MvAssessmentUnit.TMvAssessmentModel;
      // The top frame must exist before Init runs, because Init initialises it and reads its
      // height.
      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
      TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
      TopPanel_Frame.Parent     = MainTopPanel;
      TopPanel_Frame.Visible    = true;
      Init();
    }

    public void DoneGui()
    {
    }

    /// <summary>
    /// A country-specific id wins. Otherwise the form's exact class chooses one of five fixed ids,
    /// and any other class yields null.
    /// </summary>
    public string GetHelpId()
    {
      string        Result = null;
      string        Id;
      if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData,
           this.ClassName(),0, out Id))
      Result = Id; else
      if (object.Equals(FFormData.ClassType(), MvAssessmentUnit.TMvAssessMModel.ta.bzy))
      Result = "AssessmentAssessM_MONITOR";      else
      if (object.Equals(FFormData.ClassType(), MvAssessmentUnit.TMvAccountingNoteModel.tc.caa))
      Result = "AssessmentAccountingNote_MONITOR";      else
      if (object.Equals(FFormData.ClassType(), MvAssessmentUnit.TMvNoteModel.td.cab))
      Result = "AssessmentNote_MONITOR";      else
      if (object.Equals(FFormData.ClassType(), MvAssessmentUnit.TMvCashFlowModel.te.cac))
      Result = "AssessmentCashFlow_MONITOR";      else
      if (object.Equals(FFormData.ClassType(), MvAssessmentUnit.TMvKoncernModel.tf.cad))
      Result = "AssessmentKoncern_MONITOR";

      return Result;
    }

    
    public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
    {
    }

    static TMvAssessmentFrame()
    {
      // Forces the unit's class constructor to run before this frame type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssessmentViewUnit.Units.MvAssessmentViewUnit).TypeHandle);
    }

    public TMvAssessmentFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  } //TMvAssessmentFrame
}
