// StructuredInfoUnit's readers, which 060's TStructuredInfo uses and the first commit lacks: TStructuredInfoReader
// (columns, rows, key order, column sort, search, the "select * from data where <col> like '<text>'" queries of the
// search frame), TXmlStructuredInfoReader (a structured-info XML file in a password zip archive, or the installation's
// plain file of that name where no archive lists it) and TAccessStructuredInfoReader (table "data" of an Access file,
// through the OleDb stand-in); the metaclasses its class methods name.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text.RegularExpressions;
using Borland.Vcl;
using StructuredInfoMisc;
using TSortType = StructuredInfoMisc.TSortType;
using SU = Borland.Vcl.Units.SysUtils;

namespace StructuredInfoUnit
{
  public partial class TExpressionHandler
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaClass() { FInstanceTypeHandle = typeof(TExpressionHandler).TypeHandle; }
      public static new readonly MetaClass Instance = new MetaClass();
    }
  }
  public partial class TStructuredInfo
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
    { public MetaClass() { FInstanceTypeHandle = typeof(TStructuredInfo).TypeHandle; } }
  }

  public abstract class TStructuredInfoReader : IDisposable
  {
    public class w : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static w bx = new w();
      public w() { FInstanceTypeHandle = typeof(TStructuredInfoReader).TypeHandle; }
    }
    protected readonly TStructuredInfo FSI;
    protected readonly List<TStructuredInfoColumn> FColumns = new List<TStructuredInfoColumn>();
    protected List<TStructuredInfoRow> FAllRows = new List<TStructuredInfoRow>();
    List<TStructuredInfoRow> FRows = new List<TStructuredInfoRow>(), FKeySorted;
    protected string FMetaData = "";
    bool FLoaded;
    int FSortOn = -1;

    protected TStructuredInfoReader(TStructuredInfo SI) { FSI = SI; }
    public TStructuredInfo SI => FSI;
    public string Caption { get; protected set; } = "";
    public TWidthUnit WidthUnit { get; protected set; }
    public string GetMetaData() => FMetaData;
    public int ColumnCount => FColumns.Count;
    public int RowCount { get { Load(); return FRows.Count; } }
    public TStructuredInfoColumn this[int ColumnIndex] => FColumns[ColumnIndex];
    public bool AscendingSort { get; set; } = true;
    public int KeyColumnIndex { get { int i = FColumns.FindIndex(c => c.FSort == TSortType.stKey); return i < 0 ? 0 : i; } }
    public int SortOnColumnIndex { get => FSortOn < 0 ? KeyColumnIndex : FSortOn; set => FSortOn = value; }

    public abstract void ReadMetadata();
    /// <summary>Reads every row of the table into FAllRows.</summary>
    protected abstract void ReadData();

    protected TStructuredInfoColumn AddColumn(string Name, string Caption, TCyveviaDataType DataType, StructuredInfoMisc.TSortType Sort, bool Visible = true,
      TAlignment Align = TAlignment.taLeftJustify, int Width = 0, bool Calculated = false, string Expression = "", string Format = "")
    {
      var c = new TStructuredInfoColumn(FSI, FColumns.Count)
      { FName = Name, FCaption = Caption, FDataType = DataType, FSort = Sort, FVisible = Visible, FAlignment = Align, FWidth = Width, FCalculated = Calculated, FExpression = Expression, FFormat = Format };
      FColumns.Add(c);
      return c;
    }
    /// <summary>A row from the texts of its cells by column (calculated columns get their values when read).</summary>
    protected void AddRow(Func<TStructuredInfoColumn, string> CellText)
    {
      var r = new TStructuredInfoRow(FSI) { FRowIndex = FAllRows.Count };
      foreach (var c in FColumns)
        r.FCells.Add(new TStructuredInfoCell(c.FCalculated ? null : TExpressionHandler.CyveviaDataFactory(TExpressionHandler.MetaClass.Instance, CellText(c) ?? "", c.FDataType), r, c));
      FAllRows.Add(r);
    }
    void Load() { if (!FLoaded) { FLoaded = true; ReadData(); FRows = FAllRows; FKeySorted = null; } }

    List<TStructuredInfoRow> KeySorted()
    {
      Load();
      if (FKeySorted == null)
      {
        int k = KeyColumnIndex;
        FKeySorted = FColumns.Count == 0 ? FRows.ToList() : FRows.OrderBy(r => r[k].Value, Comparer<TCyveviaData>.Create((a, b) => a.Compare(b))).ToList();
      }
      return FKeySorted;
    }
    public TStructuredInfoRow get_KeySortedRows(int RowIndex) => KeySorted()[RowIndex];
    /// <summary>Row RowIndex in the order of the sort column (key order when that column is not sortable).</summary>
    public TStructuredInfoRow get_Rows(int RowIndex)
    {
      var rows = KeySorted();
      var c = FColumns.Count > 0 ? FColumns[SortOnColumnIndex] : null;
      if (c == null || c.FSort == TSortType.stNo) return rows[RowIndex];
      if (c.FSort == TSortType.stKey) return AscendingSort ? rows[RowIndex] : rows[rows.Count - 1 - RowIndex];
      if (!c.IsSorted(AscendingSort)) c.SortColumn(AscendingSort);
      return ((TStructuredInfoCell)c.FCells[RowIndex]).SIRow;
    }
    public TStructuredInfoRow GetRow(int RowIndex) => get_Rows(RowIndex);
    public int GetColumnIndexFromName(string ColumnName) => FColumns.FindIndex(c => SU.AnsiSameText(c.FName, ColumnName));
    /// <summary>The row whose key shows Value; when none does, null and the place in key order where Value would go (the
    /// conversion's group table takes the row before it).</summary>
    public TStructuredInfoRow FindRow(string Value, out int RowIndex)
    {
      var row = FindRowFromSearchColumn(Value, KeyColumnIndex, out RowIndex);
      if (row == null) RowIndex = KeySorted().Count(r => r[KeyColumnIndex].Value.Compare((Value ?? "").Trim()) < 0);
      return row;
    }
    /// <summary>The first row (in key order) whose cell in ColumnIndex shows Value, ignoring case; null and -1 if none.</summary>
    public TStructuredInfoRow FindRowFromSearchColumn(string Value, int ColumnIndex, out int RowIndex)
    {
      var rows = KeySorted();
      RowIndex = rows.FindIndex(r => SU.AnsiSameText(r[ColumnIndex].ToString(), (Value ?? "").Trim()));
      return RowIndex < 0 ? null : rows[RowIndex];
    }
    /// <summary>Filters the rows with the query's "where <col> like '<pattern>'" conditions (% and _ wildcards); an empty query gives all rows.</summary>
    public virtual bool QueryData(string Query)
    {
      Load();
      var conds = Regex.Matches(Query ?? "", @"(\w[\w-]*)\s+like\s+'((?:[^']|'')*)'", RegexOptions.IgnoreCase).Cast<Match>()
        .Select(m => new { Col = GetColumnIndexFromName(m.Groups[1].Value), Re = new Regex("^" + Regex.Escape(m.Groups[2].Value.Replace("''", "'")).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline) }).ToList();
      FRows = FAllRows.Where(r => conds.All(c => c.Col < 0 || c.Re.IsMatch(r[c.Col].ToString()))).ToList();
      FKeySorted = null;
      foreach (var c in FColumns) c.FCells.Clear();
      return true;
    }
    public virtual void Dispose() { foreach (var r in FAllRows) r.Dispose(); foreach (var c in FColumns) c.Dispose(); FAllRows.Clear(); FColumns.Clear(); }
  }

  public partial class TXmlStructuredInfoReader
  {
    readonly string FZipArchiveFileName, FFileName;
    StructuredInfoXml.IXMLStructuredinfoType FXml;
    public TXmlStructuredInfoReader(TStructuredInfo SI, string ZipArchiveFileName, string FileName) : base(SI) { FZipArchiveFileName = ZipArchiveFileName; FFileName = FileName; }

    public override void ReadMetadata()
    {
      string plain = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + FFileName; // no archive lists the name: the installation's own file
      if (FZipArchiveFileName == "" && SU.FileExists(plain))
        FXml = StructuredInfoXml.Units.StructuredInfoXml.LoadStructuredInfoXml(plain);
      else
      {
        if (!SU.FileExists(FZipArchiveFileName))
          throw new TStructuredInfoReaderException(SU.Format(Borland.Delphi.Units.System.LoadResString(typeof(Units.StructuredInfoUnit), Units.StructuredInfoUnit.SiReaderException_FileNotFound), new object[] { FFileName }));
        var zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(FZipArchiveFileName);
        zip.Password = "ZIP_ARCHIVE_PASSWORD";
        var ms = new TMemoryStream();
        zip.UnZip(ms, FFileName);
        zip.Close();
        ms.Position = 0;
        FXml = StructuredInfoXml.Units.StructuredInfoXml.LoadStreamStructuredInfoXml(ms);
      }
      Caption = FXml.Caption;
      FMetaData = FXml.Metadata.GetXML();
      var cd = FXml.Table.Columndef;
      WidthUnit = cd.Widthunit;
      for (int i = 0; i < cd.Count; i++)
      {
        var c = cd[i];
        AddColumn(c.Name, c.Caption, c.Datatype, c.Sort, c.Visible, c.Align, c.Width, c.Calculated, c.Expression, c.Format);
      }
    }
    protected override void ReadData()
    {
      var td = FXml.Table.Tabledata;
      for (int i = 0; i < td.Count; i++)
      {
        var row = td[i];
        AddRow(c => row.ChildNodes.FindNode(c.Name)?.GetText());
      }
    }
  }

  /// <summary>Reads table "data" of an Access file (found as given or in the manager's mdb search paths);
  /// every field is a column of text, the first the key.</summary>
  public class TAccessStructuredInfoReader : TStructuredInfoReader
  {
    readonly string FFileName;
    OleDbConnection FConnection;
    public TAccessStructuredInfoReader(TStructuredInfo SI, string FileName) : base(SI) { FFileName = FileName; }

    string FindFile()
    {
      if (SU.FileExists(FFileName)) return FFileName;
      var paths = FSI.SIManager.FMdbSearchPaths;
      for (int i = 0; i < paths.Count; i++)
        if (SU.FileExists(SU.IncludeTrailingPathDelimiter(paths[i]) + SU.ExtractFileName(FFileName))) return SU.IncludeTrailingPathDelimiter(paths[i]) + SU.ExtractFileName(FFileName);
      throw new TStructuredInfoReaderException(SU.Format(Borland.Delphi.Units.System.LoadResString(typeof(Units.StructuredInfoUnit), Units.StructuredInfoUnit.SiReaderException_FileNotFound), new object[] { FFileName }));
    }
    public override void ReadMetadata()
    {
      FConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FindFile() + ";Jet OLEDB:Database Password=" + Units.StructuredInfoUnit.NjMdbPassword);
      FConnection.Open();
      Caption = SU.ChangeFileExt(SU.ExtractFileName(FFileName), "");
      using (var cmd = new OleDbCommand("select * from data where 1=0", FConnection))
      using (var r = cmd.ExecuteReader())
        for (int i = 0; i < r.FieldCount; i++)
        {
          var t = r.GetFieldType(i);
          AddColumn(r.GetName(i), r.GetName(i), t == typeof(bool) ? TCyveviaDataType.siBoolean : t == typeof(string) ? TCyveviaDataType.siString : t == typeof(DateTime) ? TCyveviaDataType.siDate : TCyveviaDataType.siDouble,
            i == 0 ? TSortType.stKey : TSortType.stYes);
        }
    }
    protected override void ReadData()
    {
      using (var cmd = new OleDbCommand("select * from data", FConnection))
      using (var r = cmd.ExecuteReader())
        while (r.Read())
          AddRow(c => r.IsDBNull(c.ColumnIndex) ? "" : c.FDataType == TCyveviaDataType.siBoolean ? (Convert.ToBoolean(r.GetValue(c.ColumnIndex)) ? "true" : "false")
            : c.FDataType == TCyveviaDataType.siDouble ? Convert.ToDouble(r.GetValue(c.ColumnIndex)).ToString(System.Globalization.CultureInfo.InvariantCulture)
            : c.FDataType == TCyveviaDataType.siDate ? Convert.ToDateTime(r.GetValue(c.ColumnIndex)).ToString("yyyy-MM-dd") : Convert.ToString(r.GetValue(c.ColumnIndex)));
    }
    public override void Dispose() { base.Dispose(); FConnection?.Dispose(); FConnection = null; }
  }
}
