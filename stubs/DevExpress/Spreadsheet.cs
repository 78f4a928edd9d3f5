// Stand-in for DevExpress Spreadsheet (DevExpress.Spreadsheet: Workbook, Worksheet, Cell, their enums) as the shell's
// (073) Excel export calls it: cells keep value, number format, alignment and font; AutoFit sizes columns from their
// text; SaveDocument writes a real SpreadsheetML package (.xlsx, or .xltx for a template) through System.IO.Packaging.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security;
using System.Text;

namespace DevExpress.Spreadsheet
{
  public enum DocumentFormat { Xlsx, Xltx }
  public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right }
  public enum SpreadsheetFontStyle { Regular, Bold, Italic, BoldItalic }
  public enum UnderlineType { None, Single }

  public class SpreadsheetFont
  {
    public double Size { get; set; } = 11;
    public string Name { get; set; } = "Calibri";
    public bool Bold { get; set; }
    public bool Italic { get; set; }
    public UnderlineType UnderlineType { get; set; }
    public SpreadsheetFontStyle FontStyle
    {
      get => (SpreadsheetFontStyle)((Bold ? 1 : 0) | (Italic ? 2 : 0));
      set { Bold = ((int)value & 1) != 0; Italic = ((int)value & 2) != 0; }
    }
    internal string Xml => "<font>" + (Bold ? "<b/>" : "") + (Italic ? "<i/>" : "") + (UnderlineType == UnderlineType.Single ? "<u/>" : "")
      + "<sz val=\"" + Size.ToString(CultureInfo.InvariantCulture) + "\"/><name val=\"" + SecurityElement.Escape(Name) + "\"/></font>";
  }

  public class Alignment { public SpreadsheetHorizontalAlignment Horizontal { get; set; } }

  public class Cell
  {
    public object Value { get; set; }
    public string NumberFormat { get; set; } = "";
    public Alignment Alignment { get; } = new Alignment();
    public SpreadsheetFont Font { get; } = new SpreadsheetFont();
    internal string Text => Value is double d ? d.ToString(CultureInfo.CurrentCulture) : Convert.ToString(Value) ?? "";
  }

  public class CellCollection
  {
    internal readonly SortedDictionary<(int Row, int Col), Cell> Items = new SortedDictionary<(int, int), Cell>();
    public Cell this[int row, int column] => Items.TryGetValue((row, column), out var c) ? c : Items[(row, column)] = new Cell();
  }

  public class ColumnCollection
  {
    readonly Worksheet FSheet;
    internal readonly Dictionary<int, double> Widths = new Dictionary<int, double>();
    internal ColumnCollection(Worksheet sheet) { FSheet = sheet; }
    /// <summary>Widths (in characters) from the longest text of each column, scaled by its font size.</summary>
    public void AutoFit(int first, int last)
    {
      foreach (var g in FSheet.Cells.Items.Where(c => c.Key.Col >= first && c.Key.Col <= last).GroupBy(c => c.Key.Col))
        Widths[g.Key] = g.Max(c => c.Value.Text.Length * c.Value.Font.Size / 11.0) + 2;
    }
  }

  public class Worksheet
  {
    public CellCollection Cells { get; } = new CellCollection();
    public ColumnCollection Columns { get; }
    public Worksheet() { Columns = new ColumnCollection(this); }
  }

  public class Workbook
  {
    const string Ns = "http://schemas.openxmlformats.org/spreadsheetml/2006/main", RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
    public List<Worksheet> Worksheets { get; } = new List<Worksheet> { new Worksheet() };

    static string ColName(int col) { string s = ""; for (col++; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s; return s; }

    static void Write(Package pkg, Uri uri, string contentType, string xml)
    {
      var part = pkg.CreatePart(uri, contentType, CompressionOption.Normal);
      using (var w = new StreamWriter(part.GetStream(), new UTF8Encoding(false))) w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
    }

    public void SaveDocument(string fileName, DocumentFormat format)
    {
      var fonts = new List<string> { new SpreadsheetFont().Xml };
      var xfs = new List<string> { "<xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/>" };
      var sheets = new StringBuilder();
      using (var pkg = Package.Open(fileName, FileMode.Create))
      {
        var wbUri = new Uri("/xl/workbook.xml", UriKind.Relative);
        var wbType = format == DocumentFormat.Xltx ? "application/vnd.openxmlformats-officedocument.spreadsheetml.template.main+xml"
          : "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml";
        for (int i = 0; i < Worksheets.Count; i++)
        {
          var ws = Worksheets[i];
          var sb = new StringBuilder("<worksheet xmlns=\"" + Ns + "\">");
          if (ws.Columns.Widths.Count > 0)
            sb.Append("<cols>").Append(string.Concat(ws.Columns.Widths.OrderBy(w => w.Key).Select(w => "<col min=\"" + (w.Key + 1) + "\" max=\"" + (w.Key + 1)
              + "\" width=\"" + w.Value.ToString("0.##", CultureInfo.InvariantCulture) + "\" customWidth=\"1\"/>"))).Append("</cols>");
          sb.Append("<sheetData>");
          foreach (var row in ws.Cells.Items.GroupBy(c => c.Key.Row))
          {
            sb.Append("<row r=\"" + (row.Key + 1) + "\">");
            foreach (var c in row)
            {
              var cell = c.Value;
              int font = fonts.IndexOf(cell.Font.Xml); if (font < 0) { font = fonts.Count; fonts.Add(cell.Font.Xml); }
              var xf = "<xf numFmtId=\"" + (cell.NumberFormat == "@" ? 49 : 0) + "\" fontId=\"" + font + "\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyFont=\"1\""
                + (cell.Alignment.Horizontal == SpreadsheetHorizontalAlignment.General ? "/>"
                  : " applyAlignment=\"1\"><alignment horizontal=\"" + cell.Alignment.Horizontal.ToString().ToLowerInvariant() + "\"/></xf>");
              int s = xfs.IndexOf(xf); if (s < 0) { s = xfs.Count; xfs.Add(xf); }
              sb.Append("<c r=\"" + ColName(c.Key.Col) + (c.Key.Row + 1) + "\" s=\"" + s + "\"");
              if (cell.Value is double d) sb.Append("><v>" + d.ToString("R", CultureInfo.InvariantCulture) + "</v></c>");
              else if (cell.Value != null) sb.Append(" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(cell.Text) + "</t></is></c>");
              else sb.Append("/>");
            }
            sb.Append("</row>");
          }
          Write(pkg, new Uri("/xl/worksheets/sheet" + (i + 1) + ".xml", UriKind.Relative), "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml", sb + "</sheetData></worksheet>");
          sheets.Append("<sheet name=\"Sheet" + (i + 1) + "\" sheetId=\"" + (i + 1) + "\" r:id=\"rId" + (i + 1) + "\"/>");
        }
        Write(pkg, wbUri, wbType, "<workbook xmlns=\"" + Ns + "\" xmlns:r=\"" + RelNs + "\"><sheets>" + sheets + "</sheets></workbook>");
        var wb = pkg.GetPart(wbUri);
        for (int i = 0; i < Worksheets.Count; i++)
          wb.CreateRelationship(new Uri("worksheets/sheet" + (i + 1) + ".xml", UriKind.Relative), TargetMode.Internal, RelNs + "/worksheet", "rId" + (i + 1));
        Write(pkg, new Uri("/xl/styles.xml", UriKind.Relative), "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml",
          "<styleSheet xmlns=\"" + Ns + "\"><fonts count=\"" + fonts.Count + "\">" + string.Concat(fonts) + "</fonts>"
          + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>"
          + "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>"
          + "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>"
          + "<cellXfs count=\"" + xfs.Count + "\">" + string.Concat(xfs) + "</cellXfs></styleSheet>");
        wb.CreateRelationship(new Uri("styles.xml", UriKind.Relative), TargetMode.Internal, RelNs + "/styles", "rId" + (Worksheets.Count + 1));
        pkg.CreateRelationship(wbUri, TargetMode.Internal, RelNs + "/officeDocument", "rId1");
      }
    }
  }
}
