/*
 * Edits one change-type cash flow row, whose data keeps four interval lists per chart-of-accounts
 * id: closing and opening for this year and for last year. SelectRow stores the row and account
 * id, then calls FillModel, which builds the /base model on first use and shows each list as text.
 * SaveChanges reads the four texts back through SetInterval inside a BeginUpdate/EndUpdate pair on
 * the data row manager. SetInterval applies a text to its list only when a trial parse succeeds,
 * so each field is checked on its own. IsChanged combines FAnythingChanged with
 * ModelManager.Changed, and both are cleared after each fill and save.
 */
namespace CashFlowVisualChangeRowFrameUnit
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
  
  
  [TUnitName("CashFlowVisualChangeRowFrameUnit")]
  public partial class TCashFlowVisualChangeRowFrame : Borland.Vcl.TFrame, IRowFrame
  {
    
    /// <summary>
    /// Represents the Label1 field.
    /// </summary>
    public Borland.Vcl.TLabel Label1;
    
    /// <summary>
    /// Represents the CaptionStrMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit CaptionStrMvEdit;
    
    /// <summary>
    /// Represents the ModelManager field.
    /// </summary>
    public MvModelUnit.TModelManager ModelManager;
    
    /// <summary>
    /// Represents the View field.
    /// </summary>
    public MvViewUnit.TView View;
    
    /// <summary>
    /// Represents the IntervalStrMvEdit field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit IntervalStrMvEdit;
    
    /// <summary>
    /// Represents the Label2 field.
    /// </summary>
    public Borland.Vcl.TLabel Label2;
    
    /// <summary>
    /// Represents the ChangeSignMvCheckBox field.
    /// </summary>
    public MvModelViewControlsUnit.TMvCheckBox ChangeSignMvCheckBox;
    
    /// <summary>
    /// Represents the Label3 field.
    /// </summary>
    public Borland.Vcl.TLabel Label3;
    
    /// <summary>
    /// Represents the StrMvEdit1 field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit StrMvEdit1;
    
    /// <summary>
    /// Represents the Label4 field.
    /// </summary>
    public Borland.Vcl.TLabel Label4;
    
    /// <summary>
    /// Represents the StrMvEdit2 field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit StrMvEdit2;
    
    /// <summary>
    /// Represents the Label5 field.
    /// </summary>
    public Borland.Vcl.TLabel Label5;
    
    /// <summary>
    /// Represents the StrMvEdit3 field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvEdit StrMvEdit3;
    
    /// <summary>
    /// Represents the FSelectedRow field.
    /// </summary>
    internal CustomVisualRows.TCustomVisualDataRow FSelectedRow;
    
    /// <summary>
    /// Represents the FSelectedCOAId field.
    /// </summary>
    internal string FSelectedCOAId;
    
    /// <summary>
    /// Represents the FAnythingChanged field.
    /// </summary>
    internal bool FAnythingChanged;
    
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
    /// Keeps the row and the account id that every interval lookup in FillModel and SaveChanges
    /// uses; a row that is not a TCustomVisualDataRow makes the cast throw, and a null row leaves
    /// the models unchanged.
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
      CashFlowRows.TCFChangeData Data;
      // Returns without writing when no row is selected or nothing is marked changed.
      if (((FSelectedRow == null) 
            || (!(IsChanged() == true))))
      {
        return;
      }
      // EndUpdate sits in finally, so the update bracket is closed even when a cast or parse below
      // throws.
      FSelectedRow.RowManager.DataRowManager.BeginUpdate();
      try
      {
        // Called before the model values are read, so the reads come after the view has stopped
        // editing.
        View.StopEditing();
        FSelectedRow.Caption = ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value;
        Data = ((CashFlowRows.TCFChangeData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        // The default indexer holds the closing-this-year intervals and the three getters the
        // others, all for the same account id; each call checks its text separately, so a bad
        // opening-last-year text still lets the other three be updated.
        this.SetInterval(Data[FSelectedCOAId], "/base/closing-this-year");
        this.SetInterval(Data.get_OpeningThisYear(FSelectedCOAId), "/base/opening-this-year");
        this.SetInterval(Data.get_ClosingLastYear(FSelectedCOAId), "/base/closing-last-year");
        this.SetInterval(Data.get_OpeningLastYear(FSelectedCOAId), "/base/opening-last-year");
        Data.ChangeSign = ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/change-sign"))).Value;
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
    /// Discards edits by reloading all five texts and the flag from the selected row.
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
    /// Creates the caption, four interval and change-sign nodes; each address here must match the
    /// ones FillModel reads and SaveChanges passes to SetInterval.
    /// </summary>
    internal void BuildModel()
    {
      MvModelUnit.TMd aModel = new MvModelUnit.TMd("base");
      aModel.AddModel(new MvModelUnit.TStrMd("caption", ""), true);
      aModel.AddModel(new MvModelUnit.TStrMd("closing-this-year", ""), true);
      aModel.AddModel(new MvModelUnit.TStrMd("opening-this-year", ""), true);
      aModel.AddModel(new MvModelUnit.TStrMd("closing-last-year", ""), true);
      aModel.AddModel(new MvModelUnit.TStrMd("opening-last-year", ""), true);
      aModel.AddModel(new MvModelUnit.TBoolMd("change-sign", false, true), true);
      ModelManager.Model = aModel;
    }
    
    internal void FillModel()
    {
      CashFlowRows.TCFChangeData Data;
      if ((FSelectedRow != null))
      {
        // The model is built on the first row loaded and reused for later rows.
        if ((ModelManager.Model == null))
        {
          BuildModel();
        }
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value = FSelectedRow.Caption;
        // Each interval list is shown with ToString, the text form SetInterval later parses back.
        Data = ((CashFlowRows.TCFChangeData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/closing-this-year"))).Value = Data[FSelectedCOAId].ToString();
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/opening-this-year"))).Value = Data.get_OpeningThisYear(FSelectedCOAId).ToString();
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/closing-last-year"))).Value = Data.get_ClosingLastYear(FSelectedCOAId).ToString();
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/opening-last-year"))).Value = Data.get_OpeningLastYear(FSelectedCOAId).ToString();
        ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/change-sign"))).Value = Data.ChangeSign;
        // Cleared last, so the texts just loaded are not reported as edits.
        ModelManager.Changed = false;
        FAnythingChanged = false;
      }
    }
    
    /// <summary>
    /// Forces the unit class's static constructor to run before this frame type is used.
    /// </summary>
    static TCashFlowVisualChangeRowFrame()
    {
      RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualChangeRowFrameUnit.Units.CashFlowVisualChangeRowFrameUnit).TypeHandle);
    }
    
    /// <summary>
    /// Passes the owner to the base frame; the model is built on the first FillModel call.
    /// </summary>
    public TCashFlowVisualChangeRowFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
    
    /// <summary>
    /// Replaces the contents of Interval with the text at Address, but only after a trial parse
    /// into a temporary list returns true; otherwise Interval is left as it was and no error is
    /// raised.
    /// </summary>
    private void SetInterval(AccountIntervalUnit.TIntervalInfoList Interval, string Address)
    {
      AccountIntervalUnit.TIntervalInfoList TempIntervalInfoList;
      TempIntervalInfoList = new AccountIntervalUnit.TIntervalInfoList(true);
      try
      {
        string TempStr;
        TempStr = ((MvModelUnit.TStrMd)(this.ModelManager.GetModelWithAddress(Address))).Value;
        // Only a successful test parse leads to Clear, so a failing text never leaves Interval
        // emptied.
        if ((TempIntervalInfoList.Parse(TempStr, true) == true))
        {
          Interval.Clear(true);
          Interval.Parse(TempStr, true);
        }
      }
      finally
      {
        // The test list is freed in finally, also when Parse throws.
        TempIntervalInfoList.Free();
      }
    }
  }
}
