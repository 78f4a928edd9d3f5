/*
 * Edits a manual-entry cash flow row: a caption and two amounts, this year and last year, held in
 * a /base model bound to the frame's edits. SelectRow stores the row and calls FillModel, which
 * builds the model on first use and copies Values[0] and Values[1] of the row's data in as
 * doubles. SaveChanges converts them back to Currency inside a BeginUpdate/EndUpdate pair on the
 * data row manager. CancelChanges refills from the row, and IsChanged combines FAnythingChanged
 * with ModelManager.Changed.
 */
namespace CashFlowVisualManualEntryRowFrameUnit
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using Borland.Delphi;
  using System.Windows.Forms;
  using System.ComponentModel;
  using Borland.Delphi.System;
  using RowFrameFactoryUnit;
  
  
  /// <summary>
  /// Represents the TCashFlowVisualManualEntryRowFrame class
  /// </summary>
  [TUnitName("CashFlowVisualManualEntryRowFrameUnit")]
  public partial class TCashFlowVisualManualEntryRowFrame : Borland.Vcl.TFrame, IRowFrame
  {
    
    /// <summary>
    /// Represents the Label1 field.
    /// </summary>
    public Borland.Vcl.TLabel Label1;
    
    /// <summary>
    /// Represents the Label2 field.
    /// </summary>
    public Borland.Vcl.TLabel Label2;
    
    /// <summary>
    /// Represents the Label3 field.
    /// </summary>
    public Borland.Vcl.TLabel Label3;
    
    /// <summary>
    /// Represents the ModelManager field.
    /// </summary>
    public MvModelUnit.TModelManager ModelManager;
    
    /// <summary>
    /// Represents the View field.
    /// </summary>
    public MvViewUnit.TView View;
    
    /// <summary>
    /// Represents the CaptionStrMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit CaptionStrMvEdit;
    
    /// <summary>
    /// Represents the ThisYearFloatMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TFloatMvEdit ThisYearFloatMvEdit;
    
    /// <summary>
    /// Represents the LastYearFloatMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TFloatMvEdit LastYearFloatMvEdit;
    
    /// <summary>
    /// Represents the FAnythingChanged field.
    /// </summary>
    internal bool FAnythingChanged;
    
    /// <summary>
    /// Represents the FSelectedRow field.
    /// </summary>
    internal CustomVisualRows.TCustomVisualDataRow FSelectedRow;
    
    /// <summary>
    /// Sets the frame's own dirty flag, which IsChanged ORs with ModelManager.Changed until the
    /// next fill or save.
    /// </summary>
    public void SetChanged(System.Object Sender)
    {
      FAnythingChanged = true;
    }
    
    internal Borland.Vcl.TCustomFrame GetInstance()
    {
      return this;
    }
    
    Borland.Vcl.TCustomFrame IRowFrame.GetInstance()
    {
      return this.GetInstance();
    }
    
    /// <summary>
    /// Stores the row and reloads the model; the account id is not used, a row that is not a
    /// TCustomVisualDataRow makes the cast throw, and a null row leaves the models unchanged.
    /// </summary>
    internal void SelectRow(CustomVisualRows.TCustomVisualRow aRow, [DefaultParameterValue("")] string aChartOfAccountsId)
    {
      FSelectedRow = ((CustomVisualRows.TCustomVisualDataRow)(aRow));
      FillModel();
    }
    
    void IRowFrame.SelectRow(CustomVisualRows.TCustomVisualRow aRow, string aChartOfAccountsId)
    {
      this.SelectRow(aRow, aChartOfAccountsId);
    }
    
    internal void SaveChanges()
    {
      CashFlowRows.TCFManualEntryData Data;
      // Returns without writing when no row is selected or nothing is marked changed.
      if (((FSelectedRow == null) 
            || (!(IsChanged() == true))))
      {
        return;
      }
      // EndUpdate sits in finally, so the update bracket is closed even when a cast below throws.
      FSelectedRow.RowManager.DataRowManager.BeginUpdate();
      try
      {
        // Called before the model values are read, so the reads come after the view has stopped
        // editing.
        View.StopEditing();
        FSelectedRow.Caption = ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value;
        Data = ((CashFlowRows.TCFManualEntryData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        // Index 0 holds this year and index 1 last year, the same slots FillModel reads; each
        // double is cast to Currency, so 1500.25 entered for this year is stored in Values[0] as
        // 1500.25.
        Data.Values[0] = ((Currency)(((MvModelUnit.TFloatMd)(ModelManager.GetModelWithAddress("/base/this-year"))).Value));
        Data.Values[1] = ((Currency)(((MvModelUnit.TFloatMd)(ModelManager.GetModelWithAddress("/base/last-year"))).Value));
        // Cleared only after all writes succeeded, so a failed save still reports changes.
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
    /// Discards edits by reloading caption and both amounts from the selected row.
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
    /// True when either the frame flag or the model manager reports a change.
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
    /// Creates the caption node and two float nodes starting at 0; their addresses must match those
    /// used in FillModel and SaveChanges.
    /// </summary>
    internal void BuildModel()
    {
      MvModelUnit.TMd aModel = new MvModelUnit.TMd("base");
      aModel.AddModel(new MvModelUnit.TStrMd("caption", ""), true);
      aModel.AddModel(new MvModelUnit.TFloatMd("this-year", 0), true);
      aModel.AddModel(new MvModelUnit.TFloatMd("last-year", 0), true);
      ModelManager.Model = aModel;
    }
    
    internal void FillModel()
    {
      CashFlowRows.TCFManualEntryData Data;
      if ((FSelectedRow != null))
      {
        // The model is built on the first row loaded and reused for later rows.
        if ((ModelManager.Model == null))
        {
          BuildModel();
        }
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value = FSelectedRow.Caption;
        // The data object is cast to the manual-entry kind, and its Currency amounts are cast to
        // double for the float models.
        Data = ((CashFlowRows.TCFManualEntryData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        ((MvModelUnit.TFloatMd)(ModelManager.GetModelWithAddress("/base/this-year"))).Value = ((double)(Data.Values[0]));
        ((MvModelUnit.TFloatMd)(ModelManager.GetModelWithAddress("/base/last-year"))).Value = ((double)(Data.Values[1]));
        // Cleared last, so the values just loaded are not reported as edits.
        ModelManager.Changed = false;
        FAnythingChanged = false;
      }
    }
    
    /// <summary>
    /// Forces the unit class's static constructor to run before this frame type is used.
    /// </summary>
    static TCashFlowVisualManualEntryRowFrame()
    {
      RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualManualEntryRowFrameUnit.Units.CashFlowVisualManualEntryRowFrameUnit).TypeHandle);
    }
    
    /// <summary>
    /// Passes the owner to the base frame; the model is built on the first FillModel call.
    /// </summary>
    public TCashFlowVisualManualEntryRowFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
  }
}
