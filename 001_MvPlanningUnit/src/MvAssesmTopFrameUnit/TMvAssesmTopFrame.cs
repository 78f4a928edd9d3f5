/*
 * Provides the screen frame for the assessment top form. InitGui binds the view to the audit model
 * manager and to the form model's address. It then creates the top panel and checklist child
 * frames inside their host panels, colours the panels, and sets conclusion captions and checkbox
 * visibility. DoneGui frees the two child frames that InitGui created, so it must run only after
 * InitGui. GetHelpId reads the storage unit and form model stored by InitGui.
 */
using System.ComponentModel;
using Borland.Delphi;

using Borland.Delphi.NI;
using Borland.Vcl;
using Borland.Vcl.Samples;

using MvViewUnit;
using AuditMvViewUnit;

using AuditAppRes.Properties;
using BaseAppStorageUnit;

namespace MvAssesmTopFrameUnit
{
  [TUnitName("MvAssesmTopFrameUnit")]
  public partial class TMvAssesmTopFrame : Borland.Vcl.TFrame, IAuditViewGui
  {
    public TPanel BasePanel;
    public TPanel FormCheckList_Panel;
    public TScrollBox BottomScrollBox;
    public TPanel Description_Panel;
    public TPanel DescriptionMemo_Panel;
    public TShape Shape1;
    public TLabel Label1;
    public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
    public MvViewUnit.TView AssesmTopView;
    public TPanel MainTopPanel;
    public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;

    /// <summary>
    /// Set in InitGui; GetHelpId casts it to TAuditStorageUnit, so the value must be that type.
    /// </summary>
    internal TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// The cast in InitGui throws if the passed form model is not a TMvAssesmTopModel.
    /// </summary>
    internal MvAssesmTopUnit.TMvAssesmTopModel FFormData;
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;

    /// <summary>
    /// The view needs its ModelManager and BaseAddress set before GetModel("") is called for the
    /// top panel; reordering these steps would hand Init a model looked up without them.
    /// </summary>
    public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      FAppStorageUnit = AppStorageUnit;
      FFormData = (MvAssesmTopUnit.TMvAssesmTopModel)AuditFormMd;
      this.AssesmTopView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).ModelManager;
      this.AssesmTopView.BaseAddress = FFormData.GetAddress().GetAsString();
      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
      FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this.FormCheckList_Panel);

      // With ParentBackground off, the panel paints its own Color instead of the parent's
      // background.
      this.BasePanel.ParentBackground = false;
      this.BasePanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);

      // The top panel's height is taken from the value Init returns, so the panel fits its
      // content.
      this.MainTopPanel.Height = this.TopPanel_Frame.Init(FAppStorageUnit, this.AssesmTopView.GetModel(""), true);
      CompDataUnit.TCompData.SetConclusionMemoCaption(Label1);
      this.TopPanel_Frame.Align = TAlign.alClient;
      FormCheckList_Frame.Init(FAppStorageUnit, FFormData.ItemMd);
      CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
      // The third checkbox, for the modified conclusion, is shown only when company data enables
      // it.
      AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
    }

    /// <summary>
    /// Frees the child frames from InitGui; calling it without InitGui would dereference null
    /// fields.
    /// </summary>
    public void DoneGui()
    {
      TopPanel_Frame.Free();
      FormCheckList_Frame.Free();
    }

    /// <summary>
    /// Asks the country-specific settings for a help id for this form and frame type name. When
    /// none is found, it falls back to "Startplanninghead_MONITOR".
    /// </summary>
    public string GetHelpId()
    {
      string HelpId;

      if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out HelpId))
        return HelpId;
      else
        return "Startplanninghead_MONITOR";
    }

    public TMvAssesmTopFrame(System.ComponentModel.Component AOwner) :
      base(AOwner)
    {
    } // Create
  } // TMvAssesmTopFrame
}
