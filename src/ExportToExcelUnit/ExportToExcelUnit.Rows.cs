// ExportToExcelUnit: the export's shared frame (the report being exported) and SendRowsToExcelSheet, which puts
// the text items of each non-empty row into consecutive cells of one sheet row (as the tab-separated export
// puts them on one line) and moves Row on.
namespace ExportToExcelUnit
{
  internal struct TExcelExportFrame { public AlreVia.TCyveviaReport CyveviaReport; }
  partial class TExportExcel
  {
    static void SendRowsToExcelSheet(ref TExcelExportFrame Frame, Borland.Vcl.TObjectList Rows, Microsoft.Office.Interop.Excel.Worksheet Sheet, ref int Row)
    {
      for (int i = 0; i < Rows.Count; i++)
      {
        var r = Rows.get_Items(i) as AlreVia.TRowObj;
        if (r.EmptyRow()) continue;
        int Col = 1;
        for (int j = 0; j < r.ColumnColl.Count; j++)
          if (r.ColumnColl.get_Items(j) is AlreVia.TPrnTextObj t) Sheet.Cells[Row, Col++] = t.Text;
        Row++;
      }
    }
  }
}
