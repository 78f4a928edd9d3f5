/*
 * Edits a header row with plain VCL controls and no model: a caption edit plus sum and total-sum
 * check boxes. SelectRow stores the row and calls Init to load the controls; SaveChanges writes
 * them back to the row and its DataRow inside a BeginUpdate/EndUpdate pair; CancelChanges reloads
 * through Init. The dirty state is FChanged, set by ChangedClick, together with
 * HeaderEdit.Modified.
 */
namespace CashFlowVisualHeaderRowFrameUnit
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
  /// Represents the TCashFlowVisualHeaderRowFrame class
  /// </summary>
  [TUnitName("CashFlowVisualHeaderRowFrameUnit")]
  public partial class TCashFlowVisualHeaderRowFrame : Borland.Vcl.TFrame, IRowFrame
  {
    
    
    /// <summary>
    /// Represents the Label1 field.
    /// </summary>
    public Borland.Vcl.TLabel Label1;
    
    /// <summary>
    /// Represents the HeaderEdit field.
    /// </summary>
    public Borland.Vcl.TEdit HeaderEdit;
    
    /// <summary>
    /// Represents the SumCheckBox field.
    /// </summary>
    public Borland.Vcl.TCheckBox SumCheckBox;
    
    /// <summary>
    /// Represents the TotalSumCheckBox field.
    /// </summary>
    public Borland.Vcl.TCheckBox TotalSumCheckBox;
    
    /// <summary>
    /// Represents the FSelectedRow field.
    /// </summary>
    internal CustomVisualRows.TCustomVisualDataRow FSelectedRow;
    
    /// <summary>
    /// Represents the FChanged field.
    /// </summary>
    internal bool FChanged;
    
    /// <summary>
    /// Sets FChanged, the flag IsChanged uses besides HeaderEdit.Modified, which covers only the
    /// caption text.
    /// </summary>
    public void ChangedClick(System.Object Sender)
    {
      FChanged = true;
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
    /// Stores the row and loads the controls; the account id is not used, and a row that is not a
    /// TCustomVisualDataRow makes the cast throw.
    /// </summary>
    internal void SelectRow(CustomVisualRows.TCustomVisualRow aRow, [DefaultParameterValue("")] string aChartOfAccountsId)
    {
      FSelectedRow = ((CustomVisualRows.TCustomVisualDataRow)(aRow));
      Init();
    }
    
    void IRowFrame.SelectRow(CustomVisualRows.TCustomVisualRow aRow, string aChartOfAccountsId)
    {
      this.SelectRow(aRow, aChartOfAccountsId);
    }
    
    internal void SaveChanges()
    {
      // Returns without writing when no row is selected or neither the flag nor the edit reports a
      // change.
      if (((FSelectedRow == null) 
            || (!(IsChanged() == true))))
      {
        return;
      }
      FSelectedRow.RowManager.DataRowManager.BeginUpdate();
      try
      {
        // The caption goes to the visual row and the two flags to its underlying DataRow, all
        // inside the manager's update bracket.
        FSelectedRow.Caption = HeaderEdit.Text;
        FSelectedRow.DataRow.HasSum = SumCheckBox.Checked;
        FSelectedRow.DataRow.HasTotalSum = TotalSumCheckBox.Checked;
        // Both dirty markers are reset only after the writes succeeded.
        FChanged = false;
        HeaderEdit.Modified = false;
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
    
    internal void CancelChanges()
    {
      Init();
    }
    
    void IRowFrame.CancelChanges()
    {
      this.CancelChanges();
    }
    
    /// <summary>
    /// True when FChanged is set or the caption edit reports Modified.
    /// </summary>
    internal bool IsChanged()
    {
      int Result;
      if (((FChanged 
            || HeaderEdit.Modified) 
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
    /// With no row the edit is emptied but the check boxes keep whatever state they had; Modified
    /// and FChanged are then reset, so loaded values are not taken as edits.
    /// </summary>
    internal void Init()
    {
      if ((FSelectedRow != null))
      {
        HeaderEdit.Text = FSelectedRow.Caption;
      }
      else
      {
        HeaderEdit.Text = "";
      }
      HeaderEdit.Modified = false;
      if ((FSelectedRow != null))
      {
        SumCheckBox.Checked = FSelectedRow.DataRow.HasSum;
        TotalSumCheckBox.Checked = FSelectedRow.DataRow.HasTotalSum;
      }
      FChanged = false;
    }
    
    static TCashFlowVisualHeaderRowFrame()
    {
      RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualHeaderRowFrameUnit.Units.CashFlowVisualHeaderRowFrameUnit).TypeHandle);
    }
    
    public TCashFlowVisualHeaderRowFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
  }
}
