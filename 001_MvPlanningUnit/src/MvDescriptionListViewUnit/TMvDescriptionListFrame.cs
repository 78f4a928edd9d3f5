/*
 * Hosts the GUI for a TMvDescriptionListModel page. InitGui stores the storage unit and form data
 * and creates the top-panel and form-checklist subframes. It then calls Init, which binds
 * DescriptionListModelView to the storage unit's model manager and to the model's address, sizes
 * the subframe panels and shows or hides each panel. Panel visibility comes from ShowModel address
 * lookups and from the model's IsSummary, IsVestedInterest and IsInternalScrutiny flags.
 * InitVisual applies colour-style colours and checkbox captions, ChangeScale keeps both endless
 * grids as wide as the shape they sit in, and GetHelpId picks the form's help id.
 */
using System;
using Pas = Borland.Delphi.Units;
using BD = Borland.Delphi;
using BS = Borland.Vcl.SysUtils;
using BF = Borland.Vcl.Forms;
using BCL = Borland.Vcl.Classes;
using Borland.Delphi;
using Cyvevia.Utils;
using Borland.Vcl;
using AuditAppRes.Properties;
using MvDescriptionListUnit;
using TopPanelFrameUnit;
using FormCheckListFrameUnit;
using ExtentEndlessFrameUnit;
using MvViewUnit;

namespace MvDescriptionListViewUnit {
  using RuntimeHelpers = System.Runtime.CompilerServices.RuntimeHelpers;
  using Units;
  
  
  /**
   * <summary>MvDescriptionListFrame</summary>
   */
  [BD.TUnitName("MvDescriptionListViewUnit")]
  public partial class TMvDescriptionListFrame : TFrame, AuditMvViewUnit.IAuditViewGui
  {
    
    public Borland.Vcl.TPanel MainTopPanel;
    
    public MvViewUnit.TView DescriptionListModelView;
    
    public Borland.Vcl.TScrollBox BottomScrollBox;
    
    public Borland.Vcl.TPanel DescriptionList_Panel;
    
    public Borland.Vcl.TPanel DescriptionPanel;
    
    public Borland.Vcl.TShape Shape1;
    
    public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
    
    public Borland.Vcl.TPanel TopListPanel;
    
    public MvEndlessControlUnit.TMvEndless TopListMvEndless;
    
    public MvModelViewControlsUnit.TStrMvEdit TopListLabelStrMvEdit;
    
    public Borland.Vcl.TPanel BottomListPanel;
    
    public MvEndlessControlUnit.TMvEndless BottomListMvEndless;
    
    public MvModelViewControlsUnit.TStrMvEdit BotomListLabelStrMvEdit;
    
    public Borland.Vcl.TShape Shape2;
    
    public Borland.Vcl.TShape Shape3;
    
    public Borland.Vcl.TPanel NotePanel;
    
    public Borland.Vcl.TShape Shape4;
    
    public MvModelViewControlsUnit.TMvMemo NoteTextMvMemo;
    
    public MvModelViewControlsUnit.TBooleanMvComboBox TopList_BooleanMvComboBox;
    
    public MvModelViewControlsUnit.TBooleanMvComboBox BottomList_BooleanMvComboBox;
    
    public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
    
    public MvModelViewControlsUnit.TMvCheckBox Print_Note_to_PM_MvCheckBox;
    
    public Borland.Vcl.TLabel DescriptionLabel;
    
    public Borland.Vcl.TLabel TakenOrPlanedCountermeasuresLabel;
    
    public Borland.Vcl.TLabel Label3;
    
    public Borland.Vcl.TLabel Question2Label;
    
    public Borland.Vcl.TLabel Label5;
    
    public Borland.Vcl.TLabel ConclusionLabel;
    
    public Borland.Vcl.TPanel FormCheckList_Panel;
    
    public Borland.Vcl.TPanel NumberBoxPanel;
    
    public Borland.Vcl.TLabel Label1;
    
    public Borland.Vcl.TLabel Label2;
    
    public MvModelViewControlsUnit.TIntMvEdit AuditRelatedIntMvEdit;
    
    public MvModelViewControlsUnit.TIntMvEdit NonAuditIntMvEdit;
    
    public Borland.Vcl.TPanel Extent_Panel;
    
    public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    
    public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
    
    public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
    
    public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
    
    /// <summary>
    /// The page model set by InitGui through an "as" cast; Init reads its flags and addresses, so
    /// it must be a TMvDescriptionListModel or Init dereferences null.
    /// </summary>
    internal TMvDescriptionListModel FFormData;
    
    internal TTopPanel_Frame TopPanel_Frame;
    
    internal TFormCheckList_Frame FormCheckList_Frame;
    
    /// <summary>
    /// Created on the first Init and reused afterwards, so calling Init again does not build a
    /// second extent frame.
    /// </summary>
    internal TExtentEndlessFrame EndlessCheckList_Frame;

    /// <summary>
    /// Set to 1 by InitGui and to M/D on each ChangeScale.
    /// </summary>
    internal double FScaleRatio;

    /// <summary>
    /// Storage unit from InitGui; Init and GetHelpId cast it to TAuditStorageUnit.
    /// </summary>
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

    /// <summary>
    /// Looks up aAddress under the view's root model. Without CheckRowCount the result is true
    /// whenever the model exists. With it, the model is cast to TGridMd and must also hold at least
    /// one row. For example, TAI_SelfInterest adds nothing at "toplist-endless", so the lookup
    /// gives null and the result is false; a registered list with 0 rows also gives false. The cast
    /// throws InvalidCastException if the address names a model that is not a grid.
    /// </summary>
    internal bool ShowModel(string aAddress, bool CheckRowCount = false) {
      MvModelUnit.TMd Model = this.DescriptionListModelView.GetModel("").GetModelWithAddress(aAddress);
      return Model != null && (!CheckRowCount || ((MvModelUnit.TGridMd)Model).RowCount() > 0);
    }

    /// <summary>
    /// Needs FAppStorageUnit, FFormData, TopPanel_Frame and FormCheckList_Frame set beforehand, as
    /// InitGui does. It binds the view first, then sizes the panels, then sets visibility, because
    /// ShowModel and GetModel("") only work once the model manager and base address are in place.
    /// </summary>
    internal void Init() {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      bool IsSummary;
      bool ListTopVisible;
      bool NoteVisible;
      bool IsInternalScrutiny;
      bool IsVestedInterest;
      bool ListBottomVisible;
      StorageUnit = FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit;
      // Must come before any GetModel call, since the view resolves models through this manager.
      this.DescriptionListModelView.ModelManager = StorageUnit.ModelManager;
      this.InitVisual();
      // Roots the view at the description-list model, so the relative addresses used by ShowModel
      // and the subframes resolve beneath it.
      this.DescriptionListModelView.BaseAddress = this.FFormData.GetDescriptionListModel().GetAddress().GetAsString();
      // The subframe's Init returns the height its panel should take, and that value is written
      // straight into MainTopPanel.Height.
      this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.DescriptionListModelView.GetModel(""), true);
      this.TopPanel_Frame.Align = TAlign.alClient;
      if (this.EndlessCheckList_Frame == null) {
        this.EndlessCheckList_Frame = new TExtentEndlessFrame(Extent_Panel);
      }
      this.Extent_Panel.Height = this.EndlessCheckList_Frame.Init(this.FAppStorageUnit, this.DescriptionListModelView, false);
      this.Extent_Panel.Hint = "Överförs från sidan \"Grunduppgifter\"/\"Uppdragsanmälan\".";
      IsSummary = this.FFormData.IsSummary();
      ListTopVisible = this.ShowModel("toplist-endless", true);
      NoteVisible = this.ShowModel("notetext-memo");
      IsInternalScrutiny = this.FFormData.IsInternalScrutiny();
      IsVestedInterest = this.FFormData.IsVestedInterest();
      this.Print_Description_to_PM_MvCheckBox.Visible = this.ShowModel("add-description-to-pm");
      // A visible print checkbox needs an extra row: 142 with it, 126 without, a difference of 16.
      this.DescriptionPanel.Height = Borland.Vcl.Units.Math.IfThen(this.Print_Description_to_PM_MvCheckBox.Visible, 142, 126);
      this.Print_Note_to_PM_MvCheckBox.Visible = this.ShowModel("add-note-to-pm");
      this.NotePanel.Height = Borland.Vcl.Units.Math.IfThen(this.Print_Note_to_PM_MvCheckBox.Visible, 142, 126);
      ListBottomVisible = this.ShowModel("bottomlist-endless", true);
      // Visibility is computed first into locals and applied here together. Extent follows
      // IsVestedInterest, the checklist follows IsSummary, the lists follow their row counts, the
      // note follows the memo model's presence and the number boxes follow IsInternalScrutiny.
      this.Extent_Panel.Visible = IsVestedInterest;
      this.FormCheckList_Panel.Visible = IsSummary;
      this.TopListPanel.Visible = ListTopVisible;
      this.NotePanel.Visible = NoteVisible;
      this.BottomListPanel.Visible = ListBottomVisible;
      this.NumberBoxPanel.Visible = IsInternalScrutiny;
      this.BottomListPanel.Top = 0;
      this.NotePanel.Top = 0;
      this.DescriptionPanel.Top = 0;
      this.NumberBoxPanel.Top = 0;
      this.TopListPanel.Top = 0;
      this.FormCheckList_Panel.Top = 0;
      this.Extent_Panel.Top = 0;
      // Summary pages swap in the countermeasure and conclusion labels and move them to the Left
      // of the labels they replace, so they take the same spot.
      if (this.FFormData.IsSummary()) {
        this.DescriptionLabel.Visible = false;
        this.TakenOrPlanedCountermeasuresLabel.Visible = true;
        this.TakenOrPlanedCountermeasuresLabel.Left = this.DescriptionLabel.Left;
        this.Question2Label.Visible = false;
        this.ConclusionLabel.Visible = true;
        this.ConclusionLabel.Left = this.Question2Label.Left;
      }
      else {
        this.DescriptionLabel.Visible = true;
        this.TakenOrPlanedCountermeasuresLabel.Visible = false;
        this.Question2Label.Visible = true;
        this.ConclusionLabel.Visible = false;
      }
      // Uses the subframe created in InitGui and the form data's ItemMd, so FormCheckList_Frame
      // must already exist.
      this.FormCheckList_Frame.Init(this.FAppStorageUnit, this.FFormData.ItemMd);
    }

    /// <summary>
    /// Reads all colours from TColorStyle with the same style argument, then gives both endless
    /// grids identical colouring. SetCbCaption sets the captions of each trio of print checkboxes,
    /// and the third box in each trio is shown only when GetShowThirdCBAddToModified is true.
    /// </summary>
    internal void InitVisual() {
      MvEndlessControlUnit.TMvEndless Endless;
      this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      this.DescriptionTextMvMemo.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless = this.TopListMvEndless;
      Endless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless = this.BottomListMvEndless;
      Endless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
      Endless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
      CompDataUnit.TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
      this.AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
      CompDataUnit.TCompData.SetCbCaption(Print_Note_to_PM_MvCheckBox, MvCheckBox1, MvCheckBox2);
      this.MvCheckBox2.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
    }

    /// <summary>
    /// Runs when VCL rescales the frame by M/D, for example M=144 and D=96 gives a ratio of 1.5.
    /// </summary>
    protected internal override void ChangeScale(int M, int D) {
      double Ratio = M / (double)D;
      // D=0 gives Infinity, or NaN when M is also 0; either throws before any control is rescaled.
      if (double.IsInfinity(Ratio) || double.IsNaN(Ratio)) {
        throw new OverflowException();
      }
      this.FScaleRatio = Ratio;
      base.ChangeScale(M, D);
      // Computed after base.ChangeScale so it uses the scaled positions: the grid fills Shape2 to
      // its right edge. For example, Shape2.Width 600 at Left 10 and the grid at Left 18 gives 600
      // - 8 = 592. Both grids get this width.
      int EndlessWidth = this.Shape2.Width - (this.TopListMvEndless.Left - this.Shape2.Left);
      ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, this.TopListMvEndless, EndlessWidth, 0);
      ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, this.BottomListMvEndless, EndlessWidth, 0);
    }

    /// <summary>
    /// Order matters: the subframes must exist before Init uses them, and Init must run before the
    /// frame is shown. FFormData comes from an "as" cast, so a form that is not a
    /// TMvDescriptionListModel leaves it null and Init fails.
    /// </summary>
    public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
      this.FScaleRatio = 1.000000e0;
      this.FAppStorageUnit = AppStorageUnit;
      this.FFormData = AuditFormMd as TMvDescriptionListModel;
      this.TopPanel_Frame = new TTopPanel_Frame(this.MainTopPanel);
      this.FormCheckList_Frame = new TFormCheckList_Frame(this.FormCheckList_Panel);
      this.Init();
      this.InitVisual();
      // Parent is assigned before SetFocus, since a VCL control without a parent window cannot
      // take focus.
      this.Parent = ParentGui;
      this.DescriptionTextMvMemo.SetFocus();
    }

    public void DoneGui() {}
    
    /// <summary>
    /// Asks the country-specific settings for a help id keyed on the form data and this frame's
    /// runtime type name. When that returns false, the fixed id below is used. The storage unit is
    /// cast directly, so a non-audit storage unit throws InvalidCastException.
    /// </summary>
    public string GetHelpId() {
      string retFormHelpId;
      if (((AuditStorageUnit.TAuditStorageUnit)this.FAppStorageUnit).CountrySpecific.GetFormHelpId(this.FFormData, this.GetType().Name, 0, out retFormHelpId)) {
        return retFormHelpId;
      }
      return "Friendship_MONITOR";
    }

    static TMvDescriptionListFrame() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListViewUnit.Units.MvDescriptionListViewUnit).TypeHandle);

    public TMvDescriptionListFrame(System.ComponentModel.Component AOwner) : base(AOwner) { }
  }
}
