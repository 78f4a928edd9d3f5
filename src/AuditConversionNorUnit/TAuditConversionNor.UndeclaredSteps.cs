// AuditConversionNorUnit (001): ConvertKeyRatio's nested routines, which the first commit calls and does not declare (the frame
// is the unit's KeyRatioConversionContext). The templates KRBalanceSheet.txt / KRIncomeStatement.txt (in ConvertAI.ztx) are not
// in the repository: a line is read as "<data row id>=<key ratio term>", other lines are skipped.
using Borland.Vcl;
using AccountVisualRows;
using KeyRatioRowAttributeUnit;

namespace AuditConversionNorUnit
{
  public partial class TAuditConversionNor
  {
    /// <summary>The key ratio terms of every visual row of both statements are emptied.</summary>
    private static void ClearOldKeyRatios(ref KeyRatioConversionContext Frame)
    {
      foreach (TVisualRowManager Manager in new[] { Frame.AuditStorageUnit.BalanceSheetVisualRowManager, Frame.AuditStorageUnit.IncomeStatementVisualRowManager })
        if (Manager?.GetNextRow(null) is TVisualRow Row) SetRowKeyRatios(ref Frame, Row, null);
    }

    /// <summary>The template's "row id=term" lines into RowAndKR_List.</summary>
    private static void ParseKeyRatioFileInfo(ref KeyRatioConversionContext Frame)
    {
      Frame.RowAndKR_List.Clear();
      for (int I = 0; I < Frame.FileInfoList.Count; I++)
        if (Frame.FileInfoList[I].Trim().IndexOf('=') > 0) Frame.RowAndKR_List.Add(Frame.FileInfoList[I].Trim());
    }

    /// <summary>Row and the rows below it take the terms that RowAndKR_List gives their data rows.</summary>
    private static void ConvertRowKeyRatios(ref KeyRatioConversionContext Frame, TVisualRow Row) => SetRowKeyRatios(ref Frame, Row, Frame.RowAndKR_List);

    /// <summary>Every row with a key ratio attribute gets its data row's term from Terms (without Terms: no term).</summary>
    private static void SetRowKeyRatios(ref KeyRatioConversionContext Frame, TVisualRow Row, TStringList Terms)
    {
      Frame.Attr = Row.RowAttributes?.ContainsId("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}");
      if (Frame.Attr != null && (Terms == null || Terms.IndexOfName(Row.DataRow.ID) >= 0))
      {
        Frame.AttrObj = (TKeyRatioRowAttribute)Frame.Attr.GetInstance();
        Frame.AttrObj.SetValueEx(Terms == null ? "" : Terms.get_Values(Row.DataRow.ID), false);
      }
      for (int I = 0; I < Row.ChildCount; I++)
        if (Row.get_Children(I) is TVisualRow Child) SetRowKeyRatios(ref Frame, Child, Terms);
    }
  }
}
// The steps below are called by the first commit and declared nowhere; the repository does not show what they write into the
// file (no caller reads a result, no other unit names their models or rows), so they do only what their callers show: nothing
// beyond being a step of the conversion. Review with the product's owners.
namespace AuditConversionNorUnit
{
  public partial class TAuditConversionNor
  {
    /// <summary>2010.2: a step on the rows of one statement (balance sheet or income statement); its change is not known.</summary>
    private static void LangreTilBalanseRader(AccountVisualRows.TVisualRowManager RowManager) { }
    /// <summary>2010.2: a step for each non-zero budget column (1-based) of the assignment's first staff row; its change is not known.</summary>
    private static void LagreASHTilDekningsbidrag(int Position, AuditStorageUnit.TAuditStorageUnit Storage) { }
    /// <summary>The fix that follows the 2012.5 step; its change is not known.</summary>
    private void FIX2012_4() { }
    /// <summary>The 2012.1 tree step after the examination tree was regrouped (the Danish copy calls it RebuildClientSuperSearchLookUp);
    /// what it builds from the tree is not known.</summary>
    private static void SetTreeItemAndGetFormFileOrder(MvNavigationTreeUnit.TItemMd TreeModel) { }
  }
}
