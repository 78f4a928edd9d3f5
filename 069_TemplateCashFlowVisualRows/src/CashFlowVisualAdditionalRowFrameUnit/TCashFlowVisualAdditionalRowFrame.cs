/*
 * Edits one additional-type cash flow row: caption and change-sign go through a /base model, while
 * the referenced row is picked in a combo box whose items come from the row's data object.
 * SelectRow stores the row and calls FillModel; SaveChanges writes caption, referenced row and
 * flag back inside a BeginUpdate/EndUpdate pair on the data row manager; CancelChanges refills
 * from the row. IsChanged combines FAnythingChanged with ModelManager.Changed, and both are
 * cleared after each fill and save.
 */
namespace CashFlowVisualAdditionalRowFrameUnit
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
  /// Represents the TCashFlowVisualAdditionalRowFrame class
  /// </summary>
  [TUnitName("CashFlowVisualAdditionalRowFrameUnit")]
  public partial class TCashFlowVisualAdditionalRowFrame : Borland.Vcl.TFrame, IRowFrame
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
    /// Represents the ChangeSignMvCheckBox field.
    /// </summary>
    public MvModelViewControlsUnit.TMvCheckBox ChangeSignMvCheckBox;
    
    /// <summary>
    /// Represents the Label2 field.
    /// </summary>
    public Borland.Vcl.TLabel Label2;
    
    /// <summary>
    /// Represents the RowStrMvComboBox field.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvComboBox RowStrMvComboBox;
    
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
    /// The account id is accepted to match IRowFrame but not kept; a row that is not a
    /// TCustomVisualDataRow makes the cast throw.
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
      CashFlowRows.TCFAdditionalData Data;
      // Returns without writing when no row is selected or nothing is marked changed.
      if (((FSelectedRow == null) 
            || (!(IsChanged() == true))))
      {
        return;
      }
      // EndUpdate sits in finally, so the manager's update bracket is closed even when a cast
      // below throws.
      FSelectedRow.RowManager.DataRowManager.BeginUpdate();
      try
      {
        // Called before the model values are read, so the reads come after the view has stopped
        // editing.
        View.StopEditing();
        FSelectedRow.Caption = ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value;
        Data = ((CashFlowRows.TCFAdditionalData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        // ItemIndex -1 means no selection and clears the link; any other index is used directly as
        // a position in AdditionalRows, so the combo items must be in the same order as that list.
        if ((RowStrMvComboBox.ItemIndex != -1))
        {
          CashFlowRows.TAdditionalRows TempTAdditionalRows;
          // The additional rows come from whichever manager owns the row; any manager that is not
          // a TCashFlowRowManager is cast to TTemplateCashFlowRowManager, which throws
          // InvalidCastException for any other kind.
          if ((FSelectedRow.RowManager.DataRowManager is CashFlowRows.TCashFlowRowManager))
          {
            TempTAdditionalRows = ((CashFlowRows.TCashFlowRowManager)(FSelectedRow.RowManager.DataRowManager)).AdditionalRows;
          }
          else
          {
            TempTAdditionalRows = ((TemplateCashFlowRows.TTemplateCashFlowRowManager)(FSelectedRow.RowManager.DataRowManager)).AdditionalRows;
          }
          Data.Data = TempTAdditionalRows[RowStrMvComboBox.ItemIndex];
        }
        else
        {
          Data.Data = null;
        }
        Data.ChangeSign = ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/change-sign"))).Value;
        // Flags are cleared only once all writes succeeded, so a failed save still reports
        // changes.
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
    /// Discards edits by reloading model and combo box from the selected row.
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
    /// Creates caption, row and change-sign nodes; FillModel and SaveChanges read caption and
    /// change-sign by address, while the referenced row is taken from RowStrMvComboBox.ItemIndex.
    /// </summary>
    internal void BuildModel()
    {
      MvModelUnit.TMd aModel = new MvModelUnit.TMd("base");
      aModel.AddModel(new MvModelUnit.TStrMd("caption", ""), true);
      aModel.AddModel(new MvModelUnit.TStrMd("row", ""), true);
      aModel.AddModel(new MvModelUnit.TBoolMd("change-sign", false, true), true);
      ModelManager.Model = aModel;
    }
    
    internal void FillModel()
    {
      CashFlowRows.TCFAdditionalData Data;
      if ((FSelectedRow != null))
      {
        // The model is built on the first row loaded and reused afterwards.
        if ((ModelManager.Model == null))
        {
          BuildModel();
        }
        ((MvModelUnit.TStrMd)(ModelManager.GetModelWithAddress("/base/caption"))).Value = FSelectedRow.Caption;
        Data = ((CashFlowRows.TCFAdditionalData)(CashFlowRows.TCFData.GetData(FSelectedRow.DataRow)));
        // The combo items are refilled from the data object on every load, before any index is
        // chosen.
        Data.GetRowCaptions(RowStrMvComboBox.Items);
        // The current link is found by caption: IndexOf gives the first item with that caption, or
        // -1 when none matches, which shows no selection; with no linked row the index is set to
        // -1 directly.
        if ((Data.Data != null))
        {
          RowStrMvComboBox.ItemIndex = RowStrMvComboBox.Items.IndexOf(Data.Data.Caption);
        }
        else
        {
          RowStrMvComboBox.ItemIndex = -1;
        }
        ((MvModelUnit.TBoolMd)(ModelManager.GetModelWithAddress("/base/change-sign"))).Value = Data.ChangeSign;
        // Cleared last, so values just loaded are not reported as edits.
        ModelManager.Changed = false;
        FAnythingChanged = false;
      }
    }
    
    /// <summary>
    /// Forces the unit class's static constructor to run before this frame type is used.
    /// </summary>
    static TCashFlowVisualAdditionalRowFrame()
    {
      RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualAdditionalRowFrameUnit.Units.CashFlowVisualAdditionalRowFrameUnit).TypeHandle);
    }
    
    /// <summary>
    /// Passes the owner to the base frame; the model is built on the first FillModel call.
    /// </summary>
    public TCashFlowVisualAdditionalRowFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
  }
}
