/*
 * A frame for editing the account row layout of a TReRowManagerModel. A combo box picks either the
 * income statement visual row manager (index 0) or the balance sheet one (any other index). That
 * manager is handed to the tree component and both attribute error tabs, and the index is stored
 * on the model so the next Init restores it. The IMEPView lifecycle is implemented through
 * explicit interface members that forward to internal methods. SetModel stores the model, and
 * ViewOpen resolves FAppStorageUnit from the model manager's storage id and then runs Init, so
 * SetModel must come first. Init decides the lock state, LockControl turns off drag-drop and grid
 * editing, ChangeScale rebuilds button glyphs for the current scale, and Print picks one of two
 * printouts by a check box.
 */
#pragma warning disable 109
#pragma warning disable 627
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.ColnEdit;
using Borland.Vcl.Design.MultilineStrEditor;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Forms;
using Borland.Delphi.System;
using Borland.Vcl.Adodb;
using Borland.Vcl.Controls;
using Borland.Vcl.Db;
using Borland.Vcl.Graphics;
using Borland.Vcl.Mask;
using Borland.Vcl.Xmldom;
using Borland.Vcl.Xmlintf;
using Borland.Vcl.Xmlxform;
using DataModelTypes;
using AuditMvViewUnit;

namespace ReRowManagerViewUnit
{
namespace Units
{
	public partial class ReRowManagerViewUnit
	{
	}
}

/// <summary>
/// Each IMEPView, ILockView and IMEPModelNotification member is implemented explicitly and calls an
/// internal method of the same name. Interface callers and code inside the frame therefore reach
/// the same logic.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("ReRowManagerViewUnit")]
public class TReRowManagerFrame : Borland.Vcl.TFrame, IMEPView, ILockView, IMEPModelNotification
{
  /// <summary>
  /// The tree the toolbar buttons act on. Its VisualRowManager is replaced whenever the combo
  /// selection changes.
  /// </summary>
  public AccountRowManagerFrameComponents.TAccountRowManagerTreeComponent AccountRowManagerTreeComponent;
  public Borland.Vcl.TPageControl PageControl1;
  public Borland.Vcl.TTabSheet RowTabSheet;
  public AccountRowManagerFrameComponents.TAccountRowDataComponent AccountRowDataComponent;
  public Borland.Vcl.TTabSheet SettingsTabSheet;
  public AccountRowManagerFrameComponents.TAccountRowManagerSettingsComponent AccountRowmanagerSettingsComponent;
  public Borland.Vcl.TTabSheet PosNegTabSheet;
  /// <summary>
  /// Lists only errors for the single attribute id that Init includes here. AttributeErrorComponent
  /// excludes that same id.
  /// </summary>
  public AccountRowManagerFrameComponents.TAttributeErrorComponent PosNegAttributeErrorComponent;
  public Borland.Vcl.TTabSheet NotConnectedTabSheet;
  public AccountRowManagerFrameComponents.TNotConnectedAccountsComponent NotConnectedAccountsComponent;
  public Borland.Vcl.TTabSheet ErrorTabSheet;
  public AccountRowManagerFrameComponents.TAttributeErrorComponent AttributeErrorComponent;
  public Borland.Vcl.TPanel Panel1;
  public Borland.Vcl.TSpeedButton AddRowSpeedButton;
  public Borland.Vcl.TSpeedButton RemoveRowSpeedButton;
  public Borland.Vcl.TSpeedButton ShowMoreSpeedButton;
  public Borland.Vcl.TSpeedButton ShowLessSpeedButton;
  public Borland.Vcl.TSpeedButton MoveUpSpeedButton;
  public Borland.Vcl.TSpeedButton MoveDownSpeedButton;
  public Borland.Vcl.TCheckBox ShowAccountsCheckBox;
  /// <summary>
  /// Index 0 selects the income statement manager and any other index the balance sheet manager.
  /// GetDataRowManagerEvent repeats this mapping.
  /// </summary>
  public Borland.Vcl.TComboBox SelectRowManagerComboBox;
  public Borland.Vcl.TSplitter Splitter;
  public Borland.Vcl.TCheckBox PrintSpecifiedCheckBox;
  public Borland.Vcl.TEdit SearchTextEdit;
  public Borland.Vcl.TSpeedButton FindRowToolButton;
  /// <summary>
  /// Holds the glyphs at original size. ChangeScale always scales from this list, so repeated scale
  /// changes do not compound.
  /// </summary>
  public Borland.Vcl.TImageList UnscaledImageList;
  public Borland.Vcl.TImageList ScaledImageList;
  /// <summary>
  /// The last M/D ratio seen by ChangeScale. It stays 1 until the first call.
  /// </summary>
  internal double FScaleRatio;
  
  /// <summary>
  /// Set in ViewOpen. Init, Print and GetHelpId cast it to TAuditStorageUnit, so they depend on
  /// ViewOpen having run.
  /// </summary>
  internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
  
  /// <summary>
  /// Declared as TMEPModel, but every use casts it to TReRowManagerModel, the type SetModel casts
  /// to.
  /// </summary>
  internal CYVEVIAModelUnit.TMEPModel FModel;
  
  internal Borland.Vcl.TInterfaceList FViewObserverList;
  public void ShowLessSpeedButtonClick(System.Object Sender)
  {
    AccountRowManagerTreeComponent.CollapsOneLevel();
  }
  
  public void ShowMoreSpeedButtonClick(System.Object Sender)
  {
    AccountRowManagerTreeComponent.ExpandOneLevel();
  }
  
  /// <summary>
  /// Every selection forces ShowValues on, puts the chosen manager into the tree and both error
  /// components, syncs the check box to that manager's stored ShowAccounts, and saves the index on
  /// the model.
  /// </summary>
  public void SelectRowManagerComboBoxChange(System.Object Sender)
  {
    AccountVisualRows.TVisualRowManager VisualRowManager;
    if (SelectRowManagerComboBox.ItemIndex == 0)
      VisualRowManager = ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).IncomeStatementVisualRowManager;
    else
      VisualRowManager = ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).BalanceSheetVisualRowManager;
    VisualRowManager.ShowValues = true;
    AccountRowManagerTreeComponent.VisualRowManager = VisualRowManager;
    AttributeErrorComponent.RowManager = VisualRowManager;
    PosNegAttributeErrorComponent.RowManager = VisualRowManager;
    
    ShowAccountsCheckBox.Checked = VisualRowManager.ShowAccounts;
    ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).LastSelectRowManagerComboBoxIndex = SelectRowManagerComboBox.ItemIndex;
  }
  
  public void RemoveButtonClick(System.Object Sender)
  {
    AccountRowManagerTreeComponent.DeleteRow();
  }
  
  public void AddButtonClick(System.Object Sender)
  {
    AccountRowManagerTreeComponent.AddRow();
  }
  
  /// <summary>
  /// Writes the check box state to the tree's current visual row manager. The cast requires that
  /// manager to be a TVisualRowManager.
  /// </summary>
  public void ShowAccountsCheckBoxClick(System.Object Sender)
  {
    ((AccountVisualRows.TVisualRowManager) AccountRowManagerTreeComponent.VisualRowManager).ShowAccounts = ShowAccountsCheckBox.Checked;
    
  }
  
  public void MoveUpSpeedButtonClick(System.Object Sender)
  {
    AccountRowManagerTreeComponent.MoveUp();
  }
  
  public void MoveDownSpeedButtonClick(System.Object Sender)
  {
    AccountRowManagerTreeComponent.MoveDown();
  }
  
  /// <summary>
  /// LockControl installs this as the OnPopup handler of the MvEndless control's menu. Clearing the
  /// items each time the menu opens leaves it empty.
  /// </summary>
  public void ReadOnlyRightClickPopupMenuPopup(System.Object Sender)
  {
    ((TPopupMenu) Sender).Items.Clear();
  }
  
  public void PrintSpecifiedCheckBoxClick(System.Object Sender)
  {
    // Sets an application-wide flag, not state held by this frame.
    AuditBasicUnit.Units.AuditBasicUnit.CheckedForSpecifiedPrint = PrintSpecifiedCheckBox.Checked;
  }
  
  public void FindRowToolButtonClick(System.Object Sender)
  {
    // An empty search text does nothing.
    if (System.String.CompareOrdinal(SearchTextEdit.Text, "") != 0)
      AccountRowManagerTreeComponent.FindAndSelectRow(SearchTextEdit.Text);
  }
  
  internal void Init()
  {
    // The ordinary error tab excludes the single attribute id that the PosNeg tab includes. Errors
    // for that attribute therefore show only on the PosNeg tab.
    AttributeErrorComponent.IncludeAttributes.Clear();
    AttributeErrorComponent.ExcludeAttributes.Clear();
    AttributeErrorComponent.ExcludeAttributes.Add("{48151808-DE67-4847-A73C-DA2BA23075B8}");
    PosNegAttributeErrorComponent.IncludeAttributes.Clear();
    PosNegAttributeErrorComponent.IncludeAttributes.Add("{48151808-DE67-4847-A73C-DA2BA23075B8}");
    PosNegAttributeErrorComponent.ExcludeAttributes.Clear();
    
    
    SelectRowManagerComboBox.ItemIndex = ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).LastSelectRowManagerComboBoxIndex;
    // Setting ItemIndex from code does not raise OnChange in VCL, so the handler is called
    // directly to install the restored manager.
    SelectRowManagerComboBoxChange(SelectRowManagerComboBox);
    PageControl1.ActivePage = RowTabSheet;
    // The search box and its button are hidden after every Init.
    SearchTextEdit.Visible = false;
    FindRowToolButton.Visible = false;
    
    {
      // Read back from the tree after the change handler above has set it.
      CustomVisualRows.TCustomVisualRowManager VisualRowManager = AccountRowManagerTreeComponent.VisualRowManager;
      NotConnectedAccountsComponent.AccountList = ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).MainAccountList;
      // Lets the not-connected accounts list fetch the data row manager for the current combo
      // selection when it needs one.
      NotConnectedAccountsComponent.OnGetDataRowManager += GetDataRowManagerEvent;
      AttributeErrorComponent.RowManager = VisualRowManager;
      PosNegAttributeErrorComponent.RowManager = VisualRowManager;
      base.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.TColorStyleEnum.csMainPanel);
      AccountRowManagerTreeComponent.PopupMenuReplacement = null;
      AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      // The view is locked when the file is shared, account manipulation is locked by user
      // control, or the user has locked the file. The result is stored on the main form.
      if (AuditStorage.AccessManager.FileShared() || AuditStorage.UserControlHandler.LockAccountManipulation() || AuditStorage.UserHasLockedFile)
        AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = true;
      else
        AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = false;
      if (AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked)
      {
        // When locked, these four browsing controls are set enabled. Nothing in this method
        // disables them.
        ShowMoreSpeedButton.Enabled = true;
        ShowLessSpeedButton.Enabled = true;
        SelectRowManagerComboBox.Enabled = true;
        ShowAccountsCheckBox.Enabled = true;
      }
      // The add and remove buttons are shown whether or not the view is locked.
      AddRowSpeedButton.Visible = true;
      RemoveRowSpeedButton.Visible = true;
      
      // Hidden and unchecked, so Print uses the normal row manager printout unless the box is
      // checked later.
      PrintSpecifiedCheckBox.Visible = false;
      PrintSpecifiedCheckBox.Checked = false;
    }
  }
  
  internal object GetInstance()
  {
    return this;
  }
  
  object DataModelTypes.IMEPView.GetInstance()
  {
    return GetInstance();
  }
  
  internal void Embed(Borland.Vcl.TWinControl Container)
  {
    RenmeNo.TMEPView.Embed(this, Container);
  }
  
  void DataModelTypes.IMEPView.Embed(Borland.Vcl.TWinControl Container)
  {
    Embed(Container);
  }
  
  internal void Disembed()
  {
    RenmeNo.TMEPView.Disembed(this);
  }
  
  void DataModelTypes.IMEPView.Disembed()
  {
    Disembed();
  }
  
  internal object GetModel()
  {
    return FModel;
  }
  
  object DataModelTypes.IMEPView.GetModel()
  {
    return GetModel();
  }
  
  internal void SetModel([In] object aModel, [In] object aOptions)
  {
    // The helper receives both the previous FModel and the new model before the field is
    // overwritten. aOptions is not used. A non-null object of another type fails the cast, while
    // null gives null, which Destroy relies on.
    RenmeNo.TMEPView.SetModel(this, FModel, aModel);
    FModel = (ReRowManagerDocumentUnit.TReRowManagerModel) aModel;
  }
  
  void DataModelTypes.IMEPView.SetModel(object aModel, object aOptions)
  {
    SetModel(aModel, aOptions);
  }
  
  internal void ViewOpen()
  {
    // Finds the storage unit by the id of the model manager's StorageUnit. This needs FModel set
    // and its ModelManager to be a TAuditModelManager.
    FAppStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(((AuditModelManagerUnit.TAuditModelManager) FModel.ModelManager).StorageUnit.Id);
    // Init runs only after FAppStorageUnit is set, because it reads that field to decide the lock
    // state.
    Init();
  }
  
  void DataModelTypes.IMEPView.ViewOpen()
  {
    ViewOpen();
  }
  
  /// <summary>
  /// Empty: nothing is saved or released when the view closes.
  /// </summary>
  internal void ViewClose(DataModelTypes.TViewResult ModalViewResult)
  {
  }
  
  void DataModelTypes.IMEPView.ViewClose(DataModelTypes.TViewResult ModalViewResult)
  {
    ViewClose(ModalViewResult);
  }
  
  internal void SaveDataToModel()
  {
  }
  
  void DataModelTypes.IMEPView.SaveDataToModel()
  {
    SaveDataToModel();
  }
  
  /// <summary>
  /// Model notifications are ignored.
  /// </summary>
  internal void ModelNotification(object Sender, int Command, object Value)
  {
  }
  
  void DataModelTypes.IMEPModelNotification.ModelNotification(object Sender, int Command, object Value)
  {
    ModelNotification(Sender, Command, Value);
  }
  
  internal void AddObserver(DataModelTypes.IMEPViewObserver Observer)
  {
    FViewObserverList.Add(Observer);
  }
  
  void DataModelTypes.IMEPView.AddObserver(DataModelTypes.IMEPViewObserver Observer)
  {
    AddObserver(Observer);
  }
  
  internal void RemoveObserver(DataModelTypes.IMEPViewObserver Observer)
  {
    FViewObserverList.Remove(Observer);
  }
  
  void DataModelTypes.IMEPView.RemoveObserver(DataModelTypes.IMEPViewObserver Observer)
  {
    RemoveObserver(Observer);
  }
  
  public void FreeInterface(out object ObjectReference)
  {
    ObjectReference = this;
  }
  
  /// <summary>
  /// When Lock is true, the tree loses drag-drop, and a control whose name matches "MvEndless"
  /// case-insensitively has goEditing cleared and its popup emptied. It returns false for these two
  /// and true for every other control. Calls with Lock false change nothing and return true.
  /// </summary>
  internal bool LockControl(Borland.Vcl.TControl AControl, bool Lock)
  {
    bool Result = true;
    if (Lock)
    {
      if (AControl is AccountRowManagerFrameComponents.TAccountRowManagerTreeComponent)
      {
        ((AccountRowManagerFrameComponents.TAccountRowManagerTreeComponent) AControl).AllowDragDrop = false;
        Result = false;
      }
      else if (Borland.Vcl.Units.SysUtils.SameText(AControl.Name, "MvEndless"))
      {
        ((MvEndlessControlUnit.TMvEndless) AControl).Options = ((MvEndlessControlUnit.TMvEndless) AControl).Options & ~Borland.Vcl.TGridOptions.goEditing;
        ((MvEndlessControlUnit.TMvEndless) AControl).PopupMenu.OnPopup = ReadOnlyRightClickPopupMenuPopup;
        Result = false;
      }
    }
    return Result;
  }
  
  bool AuditMvViewUnit.ILockView.LockControl(Borland.Vcl.TControl AControl, bool Lock)
  {
    return LockControl(AControl, Lock);
  }
  
  internal void AfterLock()
  {
  }
  
  void AuditMvViewUnit.ILockView.AfterLock()
  {
    AfterLock();
  }
  
  /// <summary>
  /// Uses the same index mapping as the combo handler. It returns the DataRowManager only when the
  /// chosen manager is a TVisualRowManager, and null otherwise.
  /// </summary>
  internal AccountRows.TDataRowManager GetDataRowManagerEvent()
  {
    CustomVisualRows.TCustomVisualRowManager VisualRowManager;
    
    if (SelectRowManagerComboBox.ItemIndex == 0)
      VisualRowManager = ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).IncomeStatementVisualRowManager;
    else
      VisualRowManager = ((ReRowManagerDocumentUnit.TReRowManagerModel) FModel).BalanceSheetVisualRowManager;
    if (VisualRowManager is AccountVisualRows.TVisualRowManager)
      return (AccountRows.TDataRowManager) VisualRowManager.DataRowManager;
    else
      return null;
  }
  protected internal override void ChangeScale(int M, int D)
  {
    // M is cast before dividing to avoid integer division. M 144 and D 96 give 1.5 rather than 1.
    double NewScale = (double) M/D;
    FScaleRatio = NewScale;
    base.ChangeScale(M, D);
    TImageList NewImages = ScaleUtilsUnit.TScaleUtils.ScaleImageList(ScaleUtilsUnit.TScaleUtils.TMinMaxHands.mhMiddle, UnscaledImageList, FScaleRatio, 2, Borland.Vcl.Units.Graphics.clWindow);
    // Copies the scaled images into ScaledImageList, after which the temporary list is freed.
    ScaledImageList.Assign(NewImages);
    NewImages.Free();
    // Each glyph is cleared and then redrawn from a fixed index: 0 more, 1 less, 2 add, 3 remove,
    // 4 up, 5 down, 6 find. Reordering the image list means changing these indices.
    ShowMoreSpeedButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(0, ShowMoreSpeedButton.Glyph);
    ShowLessSpeedButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(1, ShowLessSpeedButton.Glyph);
    AddRowSpeedButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(2, AddRowSpeedButton.Glyph);
    RemoveRowSpeedButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(3, RemoveRowSpeedButton.Glyph);
    MoveUpSpeedButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(4, MoveUpSpeedButton.Glyph);
    MoveDownSpeedButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(5, MoveDownSpeedButton.Glyph);
    FindRowToolButton.Glyph.Assign(null);
    ScaledImageList.GetBitmap(6, FindRowToolButton.Glyph);
  }
  
  public TReRowManagerFrame(System.ComponentModel.Component AOwner) : base(AOwner)
  {
    // FScaleRatio stays 1 until ChangeScale runs, and FModel stays null until SetModel.
    FScaleRatio = 1;
    FViewObserverList = new Borland.Vcl.TInterfaceList();
    FModel = null;
    AccountRowManagerTreeComponent.KeyToRegistry = "RowManagerView";
  }
  
  public override void Destroy()
  {
    // Disposed_ makes repeated Destroy calls do nothing.
    if (!Disposed_)
    {
      // Detaches the model and clears the references held by child components before the base
      // destroy.
      SetModel(null, null);
      AttributeErrorComponent.RowManager = null;
      PosNegAttributeErrorComponent.RowManager = null;
      AccountRowManagerTreeComponent.VisualRowManager = null;
      NotConnectedAccountsComponent.AccountList = null;
      base.Destroy();
      Disposed_ = true;
    }
  }
  
  public void Print(bool PreView)
  {
    CyveviaSystemTypes.TReportBehaviour ReportBehaviour;
    if (PreView)
      ReportBehaviour = CyveviaSystemTypes.TReportBehaviour.Preview;
    else
      ReportBehaviour = CyveviaSystemTypes.TReportBehaviour.PrintOut;
    
    {
      // The cast requires the tree's manager to be a TVisualRowManager when it is non-null. When
      // there is no manager, nothing is printed.
      AccountVisualRows.TVisualRowManager VisualRowManager = (AccountVisualRows.TVisualRowManager) AccountRowManagerTreeComponent.VisualRowManager;
      if (VisualRowManager != null)
      {
        // Unchecked prints the normal row manager printout, one copy. Checked prints a
        // TSRegnskapReport with two true flags and counts of 1 and 1.
        if (!PrintSpecifiedCheckBox.Checked)
          RowManagerPrintoutUnit.TRowManagerPrintout.Print(RowManagerPrintoutUnit.TRowManagerPrintout.PrintoutTypeEnum.ptNormalPrintout, FAppStorageUnit, VisualRowManager, ReportBehaviour, 1);
        else
          ReSRegnskap.TSRegnskapReport.Print(ReSRegnskap.TSRegnskapReport.PrintoutTypeEnum.ptSRegnskapReport, FAppStorageUnit, VisualRowManager, ReportBehaviour, true, true, 1, 1);
      }
    }
  }
  
  public string GetHelpId()
  {
    string Result;
    // Asks the country-specific object for a help id keyed by this frame's type name. If it
    // returns false, the fixed id string is used.
    if (((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).CountrySpecific.GetFormHelpId(null, GetType().Name, 0, out Result))
      return Result;
    else
      return "Grunduppgifter_Avsnittsindelning";
  }
  
  static TReRowManagerFrame()
  {
    // Forces the class constructor of Units.ReRowManagerViewUnit to run before this type is first
    // used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReRowManagerViewUnit).TypeHandle);
  }
}

} // ReRowManagerViewUnit
