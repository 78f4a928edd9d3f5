/*
 * Holds the shared file selection form and a list view comparison that sorts by the column held in
 * ColumnClicked, reversed when AscendingSort is false. InitializeUnit sets those statics to column
 * 0, ascending, and should run before the first sort.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Windows.Forms;

namespace SieFileSelectionFormUnit.Units
{
public static class SieFileSelectionFormUnit
{
  public static TSieFileSelectionForm SieFileSelectionForm;
  public const byte LastFinancialYearEndYearAllYearsItemIndex = 0;

  /// <summary>
  /// A null item sorts after a real one, but the final negation flips that too when descending.
  /// Column 0 compares captions and column n compares SubItems[n-1] case-insensitively, so column 2
  /// reads sub-item 1.
  /// </summary>
  internal static int ListViewSort(TListItem Item1, TListItem Item2, [Variant] Object Data)
  {
		int result;
  	if (Item1 == null || Item2 == null)
    {
    	if (Item1 == null && Item2 == null)
      	result = 0;
      else if (Item1 == null)
      	result = 1;
      else
      	result = -1;
    }
    else if (TSieFileSelectionForm.ColumnClicked == 0)
    	result = SysUtils.AnsiCompareText(Item1.Caption, Item2.Caption);
	  else
    	result = SysUtils.AnsiCompareText(Item1.SubItems.get_Strings(TSieFileSelectionForm.ColumnClicked - 1), Item2.SubItems.get_Strings(TSieFileSelectionForm.ColumnClicked - 1));
    if (!TSieFileSelectionForm.AscendingSort)
      result = 0 - result;
    return result;
  }

	public static void InitializeUnit ()
	{
	  TSieFileSelectionForm.ColumnClicked = 0;
	  TSieFileSelectionForm.AscendingSort = true;
	}
} /* unit SieFileSelectionFormUnit */

} /* namespace SieFileSelectionFormUnit.Units */
