/*
 * Edits only the caption of a header-sum row through a plain TEdit: SelectRow and CancelChanges
 * load it through Init, and SaveChanges copies the edit's text back to the row when
 * HeaderEdit.Modified is set.
 */
namespace CashFlowVisualHeaderSumRowFrameUnit
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using Borland.Delphi;
  using System.Windows.Forms;
  using System.ComponentModel;
  using Borland.Delphi.System;
  using RowFrameFactoryUnit;
  
  
  [TUnitName("CashFlowVisualHeaderSumRowFrameUnit")]
  public partial class TCashFlowVisualHeaderSumRowFrame : Borland.Vcl.TFrame, IRowFrame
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
    /// Represents the FSelectedRow field.
    /// </summary>
    internal CustomVisualRows.TCustomVisualDataRow FSelectedRow;
    
    internal Borland.Vcl.TCustomFrame GetInstance()
    {
      return this;
    }
    
    Borland.Vcl.TCustomFrame IRowFrame.GetInstance()
    {
      return this.GetInstance();
    }
    
    /// <summary>
    /// Stores the row and loads its caption; the account id is not used, and a row that is not a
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
      // Returns without writing when no row is selected or the edit is unmodified.
      if (((FSelectedRow == null) 
            || (!(IsChanged() == true))))
      {
        return;
      }
      // The caption is written straight to the row, and Modified is reset so a second save does
      // nothing.
      FSelectedRow.Caption = HeaderEdit.Text;
      HeaderEdit.Modified = false;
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
    /// The edit's Modified flag is the frame's only dirty state.
    /// </summary>
    internal bool IsChanged()
    {
      return HeaderEdit.Modified;
    }
    
    bool IRowFrame.IsChanged()
    {
      return this.IsChanged();
    }
    
    /// <summary>
    /// Loads the row's caption, or an empty text with no row, then resets Modified so the loaded
    /// text does not count as an edit.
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
    }
    
    static TCashFlowVisualHeaderSumRowFrame()
    {
      RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualHeaderSumRowFrameUnit.Units.CashFlowVisualHeaderSumRowFrameUnit).TypeHandle);
    }
    
    public TCashFlowVisualHeaderSumRowFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
  }
}
