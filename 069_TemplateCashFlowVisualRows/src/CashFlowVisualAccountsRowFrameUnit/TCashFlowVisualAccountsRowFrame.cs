/*
 * Edits one accounts-type cash flow row through a frame whose controls are bound to a small model
 * tree under /base, with caption, interval, change-sign and old-years entries. SelectRow stores
 * the row and the chart-of-accounts id, then calls FillModel, which builds the model on first use
 * and copies the row's caption and data into it. SaveChanges writes the model values back inside a
 * BeginUpdate/EndUpdate pair on the row's data row manager. CancelChanges refills the model from
 * the row. FAnythingChanged and ModelManager.Changed together form the dirty state that IsChanged
 * reports and that FillModel and SaveChanges both clear.
 */
namespace CashFlowVisualAccountsRowFrameUnit
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using Borland.Delphi.Classes;
  using Borland.Delphi;
  using System.Windows.Forms;
  using System.ComponentModel;
  using Borland.Delphi.System;
  using RowFrameFactoryUnit;
  
  
  /// <summary>
  /// Represents the TCashFlowVisualAccountsRowFrame class
  /// </summary>
  [TUnitName("CashFlowVisualAccountsRowFrameUnit")]
  public partial class TCashFlowVisualAccountsRowFrame : Borland.Vcl.TFrame, IRowFrame
  {
    
    /// <summary>
    /// Represents the CaptionStrMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit CaptionStrMvEdit;
    
    /// <summary>
    /// Represents the ChangeSignMvCheckBox field.
    /// </summary>
    public MvModelViewControlsUnit.TMvCheckBox ChangeSignMvCheckBox;
    
    /// <summary>
    /// Represents the IntervalStrMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit IntervalStrMvEdit;
    
    /// <summary>
    /// Represents the Label1 field.
    /// </summary>
    public Borland.Vcl.TLabel Label1;
    
    /// <summary>
    /// Represents the Label2 field.
    /// </summary>
    public Borland.Vcl.TLabel Label2;
    
    /// <summary>
    /// Represents the ModelManager field.
    /// </summary>
    public MvModelUnit.TModelManager ModelManager;
    
    /// <summary>
    /// Represents the OldYearsMvCheckBox field.
    /// </summary>
    public MvModelViewControlsUnit.TMvCheckBox OldYearsMvCheckBox;
    
    /// <summary>
    /// Represents the View field.
    /// </summary>
    public MvViewUnit.TView View;
    
    /// <summary>
    /// Represents the FAnythingChanged field.
    /// </summary>
    internal bool FAnythingChanged;
    
    /// <summary>
    /// Represents the FSelectedRow field.
    /// </summary>
    internal CustomVisualRows.TCustomVisualDataRow FSelectedRow;
    
    /// <summary>
    /// Represents the FSelectedCOAId field.
    /// </summary>
    internal string FSelectedCOAId;
    
    /// <summary>
    /// Sets the frame's own dirty flag, which IsChanged ORs with ModelManager.Changed; the Sender
    /// parameter fits a control event handler, and the flag stays set until FillModel or
    /// SaveChanges clears it.
    /// </summary>
    public void SetChanged(System.Object Sender)
    {
      FAnythingChanged = true;
    }
    
    /// <summary>
    /// Returns the frame itself, so IRowFrame callers can host it as a TCustomFrame.
    /// </summary>
    internal Borland.Vcl.TCustomFrame GetInstance()
    {
      return this;
    }
    
    Borland.Vcl.TCustomFrame IRowFrame.GetInstance()
    {
      return this.GetInstance();
    }
    
    /// <summary>
    /// Keeps the row and the account id that later Data[FSelectedCOAId] lookups use, then reloads
    /// the model; the cast throws InvalidCastException for a row that is not a
    /// TCustomVisualDataRow, and a null row makes FillModel leave the models as they were.
    /// </summary>
    internal void SelectRow(CustomVisualRows.TCustomVisualRow aRow, [DefaultParameterValue("")] string aChartOfAccountsId)
    {
      FSelectedRow = ((CustomVisualRows.TCustomVisualDataRow)(aRow));
      FSelectedCOAId = aChartOfAccountsId;
      FillModel();
    }
    
    void IRowFrame.SelectRow(CustomVisualRows.TCustomVisualRow aRow, string aChartOfAccountsId)
    {
      this.SelectRow(aRow, aChartOfAccountsId);
    }
    
    internal void SaveChanges()
    {
      CashFlowRows.TCFAccountsData Data;
      AccountIntervalUnit.TIntervalInfoList TempIntervalInfoList;
      string TempStr;
      // Nothing is written when no row is selected or neither dirty flag is set, so saving right
      // after SelectRow or CancelChanges does nothing.
      if (((FSelectedRow == null) 
            || (!(IsChanged() == true))))
      {
        return;
      }
      // The writes are bracketed by BeginUpdate and an EndUpdate in finally, so the data row
      // manager always gets its EndUpdate, even if a cast or parse below throws.
      FSelectedRow.RowManager.DataRowManager.BeginUpdate();
      try
      {
        // Called before any model value is read, so the reads below come after the view has
        // stopped editing.
        View.StopEditing();
        FSelectedRow.Caption = ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value;
        Data = ((CashFlowRows.TCFAccountsData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        // The interval text is first parsed into a throwaway list as a test; only if that parse
        // returns true is the stored list for the selected account cleared and parsed again, so
        // text that fails leaves the stored intervals unchanged while caption and flags are still
        // saved.
        TempIntervalInfoList = new AccountIntervalUnit.TIntervalInfoList(true);
        try
        {
          TempStr = ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/interval"))).Value;
          if ((TempIntervalInfoList.Parse(TempStr, true) == true))
          {
            Data[FSelectedCOAId].Clear(true);
            Data[FSelectedCOAId].Parse(TempStr, true);
          }
        }
        finally
        {
          // Released in finally, so the test list is freed even when Parse throws.
          TempIntervalInfoList.Free();
        }
        Data.ChangeSign = ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/change-sign"))).Value;
        Data.OldYears = ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/old-years"))).Value;
        // Both flags are cleared only after every write succeeded; if an exception escapes,
        // IsChanged still reports true.
        FAnythingChanged = false;
        ModelManager.Changed = false;
      }
      finally
      {
        FSelectedRow.RowManager.DataRowManager.EndUpdate();
      }
    }
    
    void IRowFrame.SaveChanges()
    {
      this.SaveChanges();
    }
    
    /// <summary>
    /// Discards edits by reloading the models from the selected row; with no row selected nothing
    /// changes.
    /// </summary>
    internal void CancelChanges()
    {
      FillModel();
    }
    
    void IRowFrame.CancelChanges()
    {
      this.CancelChanges();
    }
    
    /// <summary>
    /// Gives true when either flag is set; for example FAnythingChanged false and
    /// ModelManager.Changed true makes Result 1 and so true.
    /// </summary>
    internal bool IsChanged()
    {
      int Result;
      if (((FAnythingChanged 
            || ModelManager.Changed) 
            == false))
      {
        Result = 0;
      }
      else
      {
        Result = 1;
      }
      return (Result != 0);
    }
    
    bool IRowFrame.IsChanged()
    {
      return this.IsChanged();
    }
    
    /// <summary>
    /// Creates the nodes whose addresses /base/caption, /base/interval, /base/change-sign and
    /// /base/old-years FillModel and SaveChanges look up, so a name changed here must change there
    /// too; strings start empty and flags false.
    /// </summary>
    internal void BuildModel()
    {
      MvModelUnit.TMd aModel = new MvModelUnit.TMd("base");
      aModel.AddModel(new MvModelUnit.TStrMd("caption", ""), true);
      aModel.AddModel(new MvModelUnit.TStrMd("interval", ""), true);
      aModel.AddModel(new MvModelUnit.TBoolMd("change-sign", false, true), true);
      aModel.AddModel(new MvModelUnit.TBoolMd("old-years", false, true), true);
      ModelManager.Model = aModel;
    }
    
    internal void FillModel()
    {
      CashFlowRows.TCFAccountsData Data;
      if ((FSelectedRow != null))
      {
        // The model is built on the first row loaded and then reused for every later row.
        if ((ModelManager.Model == null))
        {
          BuildModel();
        }
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value = FSelectedRow.Caption;
        // The interval text comes from the interval list for the stored account id, rendered with
        // ToString so SaveChanges can parse it back.
        Data = ((CashFlowRows.TCFAccountsData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/interval"))).Value = Data[FSelectedCOAId].ToString();
        ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/change-sign"))).Value = Data.ChangeSign;
        ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/old-years"))).Value = Data.OldYears;
        // Cleared after loading, so values just copied in from the row are not reported as edits.
        ModelManager.Changed = false;
        FAnythingChanged = false;
      }
    }
    
    /// <summary>
    /// Forces the unit class's static constructor to run before this frame type is used.
    /// </summary>
    static TCashFlowVisualAccountsRowFrame()
    {
      RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualAccountsRowFrameUnit.Units.CashFlowVisualAccountsRowFrameUnit).TypeHandle);
    }
    
    /// <summary>
    /// Passes the owner to the base frame; the model is built later, by the first FillModel call.
    /// </summary>
    public TCashFlowVisualAccountsRowFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
  }
}
