/*
 * Hosts a checklist view inside a frame and builds its child frames from the form model handed to
 * InitGui. InitGui binds CheckListView to the storage unit's model manager and to the form's
 * address. It then scans the child item models to set the head-form and small-documentation flags.
 * Finally it colours the panels and recreates the checklist and form-checklist frames, passing
 * those flags to them. The select-cell handler keeps menu rows of the "checklist" grid from being
 * selected, and GetHelpId asks the country-specific layer for a help id before falling back to a
 * fixed one.
 */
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
namespace GenericCheckListViewUnit
{
  [Borland.Delphi.TUnitNameAttribute("GenericCheckListViewUnit")]
  public partial class TGenericCheckListViewFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
  {
    public Borland.Vcl.TScrollBox BottomScrollBox;
    public Borland.Vcl.TPanel FormCheckListPanel;
    public MvViewUnit.TView CheckListView;
    #region Event handlers
    
    /// <summary>
    /// Rows above 0 whose "menu" cell in the "checklist" grid is true are refused. Row 0 is never
    /// tested, so this handler always allows it.
    /// </summary>
    public void ChecklistMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
    {
      bool bTest;
      int  isMenuRow;
      if (ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(CheckListView.GetModel("checklist") as MvModelUnit.TGridMd, "menu", ARow))
      isMenuRow = 1;  else
      isMenuRow = 0;
      bTest = isMenuRow != 0;
      CanSelect = !bTest;
    }

    
    #endregion
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal GenericCheckListDocumentUnit.TGenericCheckListModel FFormData;
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    internal GenericCheckListFrameUnit.TGenericCheckListFrame CheckListFrame;
    public Borland.Vcl.TPanel MainTopPanel;
    internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
    /// <summary>
    /// InitGui sets this to true when a child item's type lies outside the range from itHeadForm up
    /// to, but not including, itSpecialForm. It decides whether the form-checklist panel is shown
    /// and is also passed to the checklist frame.
    /// </summary>
    internal bool FIsHeadForm;
    /// <summary>
    /// True when the parent item's AmountOfDocumentation has the bit for the currently selected
    /// amount. It is only computed when the local language is NOR.
    /// </summary>
    internal bool FIsSmallDocumentation;
    public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      FAppStorageUnit = AppStorageUnit;
      FFormData       = AuditFormMd as GenericCheckListDocumentUnit.TGenericCheckListModel;
      CheckListView.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
      CheckListView.BaseAddress  = FFormData.GetAddress().GetAsString();

      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
      // Both flags start false, so they stay false when ItemMd is null or has no child models.
      FIsHeadForm    = false;
      FIsSmallDocumentation = false;
      MvNavigationTreeUnit.TItemMd ItemMd = AuditFormMd.ItemMd;
      // The language match ignores case. In this branch the loop also derives
      // FIsSmallDocumentation, which depends only on the parent item and the selected amount, so
      // every pass gives it the same value.
      if (Borland.Vcl.Units.SysUtils.AnsiSameText((FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).LocalLanguage, "NOR") && (ItemMd != null))
      {
        int lastIndex = ItemMd.ModelCount() - 1;
        for (int i = 0; i <= lastIndex; i++)
        {
          MvNavigationTreeUnit.TItemMd                            ItemModel          = ItemMd.GetModel(i) as MvNavigationTreeUnit.TItemMd;
          MvNavigationTreeUnit.TItemType                          itemType           = ItemModel.ItemType;
          // The loop stops at the first child whose type falls outside [itHeadForm,
          // itSpecialForm). If no child does, the flag ends false from the last child checked.
          FIsHeadForm = !(itemType >= MvNavigationTreeUnit.TItemType.itHeadForm && itemType < MvNavigationTreeUnit.TItemType.itSpecialForm);
          MvNavigationTreeUnit.TAmountOfDocumentation             amount             = CountrySpecificBaseUnit.TBaseCountrySpecific
                                                                                          .AmountOfDocumentationSelected(CountrySpecificBaseUnit.TBaseCountrySpecific
                                                                                                                           .fm.bms);
          // Example: an amount of 3 tests the mask 1 << 3 = 8 against the parent's
          // AmountOfDocumentation. Amounts of 8 or more always clear the flag.
          if ((int)amount < 8 && (((int)ItemMd.AmountOfDocumentation & (1 << (int)amount)) != 0))
          FIsSmallDocumentation = true;          else
          FIsSmallDocumentation = false;
          if (FIsHeadForm)
          {
            break;
          }
        }
      }
       else
      if ((ItemMd != null))
      {
        int lastIndex = ItemMd.ModelCount() - 1;
        for (int i = 0; i <= lastIndex; i++)
        {
          MvNavigationTreeUnit.TItemMd                            ItemModel          = ItemMd.GetModel(i) as MvNavigationTreeUnit.TItemMd;
          MvNavigationTreeUnit.TItemType                          itemType           = ItemModel.ItemType;
          FIsHeadForm = !(itemType >= MvNavigationTreeUnit.TItemType.itHeadForm && itemType < MvNavigationTreeUnit.TItemType.itSpecialForm);
          if (FIsHeadForm)
          {
            break;
          }
        }
      } //if
      MainTopPanel.Color     = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      BottomScrollBox.Color  = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      FormCheckListPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      // Releases the frame left by any earlier InitGui, then builds a new one on the scroll box
      // with the flags just computed.
      CheckListFrame.Free();
      CheckListFrame = new GenericCheckListFrameUnit.TGenericCheckListFrame(BottomScrollBox);
      CheckListFrame.Init(FAppStorageUnit, CheckListView, FIsHeadForm, 
                                                  "", FIsSmallDocumentation, FFormData.Id);
      // The top panel takes whatever height the top frame's Init reports for the root model.
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, CheckListView.GetModel(""), true);
      TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
      FormCheckList_Frame.Free();
      FormCheckList_Frame            = new FormCheckListFrameUnit.TFormCheckList_Frame(this);
      FormCheckList_Frame.BoundsRect = FormCheckListPanel.BoundsRect;
      FormCheckList_Frame.Parent     = FormCheckListPanel;
      // The form checklist panel is shown only for head forms, and only then is its frame
      // initialised with the item model.
      FormCheckListPanel.Visible     = FIsHeadForm;
      if (FIsHeadForm)
      FormCheckList_Frame.Init(FAppStorageUnit, AuditFormMd.ItemMd);
    }

    public void DoneGui()
    {
    }

    /// <summary>
    /// The country-specific lookup wins when it returns true; otherwise the fixed id "CheckList" is
    /// used.
    /// </summary>
    public string GetHelpId()
    {
      string        Id;
      if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData,
           this.ClassName(),0, out Id))
      return Id;      else
      return "CheckList";
    }

    static TGenericCheckListViewFrame()
    {
      // Forces the unit's class constructor to run before this frame type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListViewUnit.Units.GenericCheckListViewUnit).TypeHandle);
    }

    public TGenericCheckListViewFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  } //TGenericCheckListViewFrame
}
