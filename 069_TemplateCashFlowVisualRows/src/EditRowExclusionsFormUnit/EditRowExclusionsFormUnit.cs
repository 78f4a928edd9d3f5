/*
 * A modal dialog that edits a list of exclusion kinds stored as Id=Description pairs in a
 * TStringList. ShowDlg copies the caller's list into a private working copy, shows the form and
 * copies the edited list back only when OK closes it. The grid holds a fixed header row and one
 * row per kind. Adding and editing open TModifyKindForm on the working copy and refresh the grid
 * when it returns true.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

       namespace EditRowExclusionsFormUnit
{
  [TUnitName("EditRowExclusionsFormUnit")]
  public partial class TEditRowExclusionsForm : TForm
  {

    public TLabel Label3;
    public TStringGrid KindStringGrid;
    public TButton AddKindButton;
    public TButton EditKindButton;
    public TButton DeleteKindButton;
    public TButton OkButton;
    public TButton CancelButton;
    public TBevel Bevel1;
    /// <summary>
    /// Working copy, owned and freed by the form; the caller's list changes only through GetData.
    /// </summary>
    internal TStringList FKindList;
    public void DeleteKindButtonClick(object Sender)
    {
      // Grid row 1 is list index 0 because row 0 is the fixed header; the count check stops a
      // delete on the blank placeholder row shown for an empty list.
      if ((KindStringGrid.Row - 1) >= 0 && FKindList.Count > 0)
      {
        FKindList.Delete((KindStringGrid.Row - 1));
        FillGrid();
      }
    }

    public void EditKindButtonClick(object Sender)
    {
      if ((KindStringGrid.Row - 1) >= 0 && FKindList.Count > 0)
        if (ModifyKindFormUnit.TModifyKindForm.ShowDlg(ModifyKindFormUnit.TModifyKindForm.av.ph, FKindList, (KindStringGrid.Row - 1)))
          FillGrid();
    }

    public void AddKindButtonClick(object Sender)
    {
      // Index -1 opens the kind dialog as a new entry.
      if (ModifyKindFormUnit.TModifyKindForm.ShowDlg(ModifyKindFormUnit.TModifyKindForm.av.ph, FKindList, (-1)))
        FillGrid();
    }

    internal void Init(TStringList Kinds)
    {
      FKindList.Assign(Kinds);
      FillGrid();
    }
    
    internal void GetData(TStringList Kinds)
    {
      Kinds.Assign(FKindList);
    }
    
    internal void FillGrid()
    {
      // RowCount is max(count + 1, 2), so with 0 kinds there are 2 rows (header plus one blank
      // row) and with 3 kinds there are 4 rows. The extra row lets FixedRows = 1 leave one
      // editable row.
      KindStringGrid.RowCount = 0;
      int[] tmpRowCounts = new int[2];
      tmpRowCounts[0] = (FKindList.Count + 1);
      tmpRowCounts[1] = 2;
      KindStringGrid.RowCount = Borland.Vcl.Units.Math.MaxIntValue(tmpRowCounts);
      KindStringGrid.FixedRows = 1;
      
      SetRowCells(this, 0, "Description", "Id");
      
      if (FKindList.Count == 0)
        SetRowCells(this, 1, "", "");
      else
      {
        int tmpCount = FKindList.Count;
        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
          SetRowCells(this, (tmpIndex + 1), FKindList.get_ValueFromIndex(tmpIndex), FKindList.get_Names(tmpIndex));
      }
    }

    public TEditRowExclusionsForm(Component AOwner)
      : base(AOwner)
    {
      FKindList = new TStringList();
    }

    public override void Destroy()
    {
      if (!Disposed_) {
        FKindList.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    public static bool ShowDlg(TEditRowExclusionsForm.au Self, TStringList Kinds)
    {
      TEditRowExclusionsForm dlgEditRowExclusions_Exclude = new TEditRowExclusionsForm(null);
      bool result;
      try {
        dlgEditRowExclusions_Exclude.Init(Kinds);
        result = dlgEditRowExclusions_Exclude.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (result)
          dlgEditRowExclusions_Exclude.GetData(Kinds);
      } finally {
        // The form is freed in finally, so it is released even when Init or ShowModal raise.
        dlgEditRowExclusions_Exclude.Free();
      }
      return result;
    }
    
    static TEditRowExclusionsForm()
    {
      RuntimeHelpers.RunClassConstructor(typeof(EditRowExclusionsFormUnit.Units.EditRowExclusionsFormUnit).TypeHandle);
    }
  }
}

namespace EditRowExclusionsFormUnit
{
  public partial class TEditRowExclusionsForm
  {
    private static void SetRowCells([In] TEditRowExclusionsForm Self, int Row, string Str1, string Str2)
    {
      Self.KindStringGrid.set_Cells(0, Row, Str1);
      Self.KindStringGrid.set_Cells(1, Row, Str2);
    }
  }
}
