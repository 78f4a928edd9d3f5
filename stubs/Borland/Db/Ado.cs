// Stand-in for VCL.NET's ADODB unit (Borland.Vcl.ADODB): TADOCommand, TCustomADODataSet/TADODataSet and
// TParameters as 020's TDbUtils and TMiscRoutines call them, on the same engine as the System.Data.OleDb
// stand-in (Jet on SQLite): the provider is the OleDbConnection that the program compiles in, found at run time.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  public enum TADOLockType { ltUnspecified, ltReadOnly, ltPessimistic, ltOptimistic, ltBatchOptimistic }
  public enum TCursorType { ctUnspecified, ctOpenForwardOnly, ctKeyset, ctDynamic, ctStatic }
  public enum TCommandType { cmdUnknown, cmdText, cmdTable, cmdStoredProc, cmdFile, cmdTableDirect }

  public class TParameter : TCollectionItem
  {
    public TParameter(TCollection Collection) : base(Collection) { }
    public string Name = "";
    public object Value;
  }
  public class TParameters : TCollection
  {
    public TParameters() : base(new TCollectionItem.__n60825413b35711fca7359582(typeof(TParameter))) { }
    public TParameter AddParameter() => (TParameter)Add();
    public new TParameter get_Items(int Index) => (TParameter)GetItem(Index);
    public TParameter ParamByName(string Value) => FItems.Cast<TParameter>().FirstOrDefault(p => string.Equals(p.Name, Value, StringComparison.OrdinalIgnoreCase))
      ?? throw new EDatabaseError("Parameter '" + Value + "' not found");

    static Type FProvider;
    /// <summary>A command on a new open connection of the Jet provider (the OleDb stand-in), with these parameters.</summary>
    internal DbCommand Command(string ConnectionString, string CommandText, TCommandType CommandType)
    {
      FProvider = FProvider ?? AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name != "System.Data")
        .Select(a => a.GetType("System.Data.OleDb.OleDbConnection")).FirstOrDefault(t => t != null)
        ?? throw new EDatabaseError("Provider cannot be found: Microsoft.Jet.OLEDB.4.0");
      var c = (DbConnection)Activator.CreateInstance(FProvider); c.ConnectionString = ConnectionString; c.Open();
      var cmd = c.CreateCommand(); cmd.CommandText = CommandText;
      if (CommandType == TCommandType.cmdStoredProc) cmd.CommandType = System.Data.CommandType.StoredProcedure;
      foreach (TParameter p in FItems) { var q = cmd.CreateParameter(); q.ParameterName = p.Name; q.Value = p.Value ?? DBNull.Value; cmd.Parameters.Add(q); }
      return cmd;
    }
  }

  public class TADOCommand : TComponent
  {
    public TADOCommand(Component AOwner) : base(AOwner) { }
    public string ConnectionString = "", CommandText = "";
    public TCommandType CommandType = TCommandType.cmdText;
    public readonly TParameters Parameters = new TParameters();
    public int Execute()
    {
      using (var cmd = Parameters.Command(ConnectionString, CommandText, CommandType))
        try { return cmd.ExecuteNonQuery(); } finally { cmd.Connection.Dispose(); }
    }
  }

  /// <summary>The query's rows are read when the dataset opens; a record buffer holds the row number.</summary>
  public class TCustomADODataSet : TDataSet
  {
    public TCustomADODataSet(Component AOwner) : base(AOwner) { }
    public string ConnectionString = "", CommandText = "";
    public TCommandType CommandType = TCommandType.cmdText;
    public TCursorType CursorType = TCursorType.ctKeyset;
    public TADOLockType LockType = TADOLockType.ltOptimistic;
    public readonly TParameters Parameters = new TParameters();
    List<object[]> FRows; int FCur;

    class TADOField : TField
    {
      public TADOField(TCustomADODataSet D, string Name, Type T) : base(null)
      {
        FieldName = Name; DataSet = D;
        DataType = T == typeof(int) || T == typeof(short) || T == typeof(byte) ? TFieldType.ftInteger : T == typeof(decimal) ? TFieldType.ftCurrency
          : T == typeof(double) || T == typeof(float) ? TFieldType.ftFloat : T == typeof(bool) ? TFieldType.ftBoolean : T == typeof(DateTime) ? TFieldType.ftDateTime
          : T == typeof(byte[]) ? TFieldType.ftBlob : T == typeof(string) ? TFieldType.ftWideString : TFieldType.ftVariant;
      }
      object[] Row { get { var d = (TCustomADODataSet)DataSet; int i = d.Active ? Marshal.ReadInt32(d.ActiveBuffer()) : -1; return i >= 0 && i < d.FRows.Count ? d.FRows[i] : null; } }
      public override object Value
      {
        get { var v = Row?[Index]; return v is DBNull ? null : v; }
        set { var r = Row ?? throw new EDatabaseError("No current record"); r[Index] = value; DataSet.DataEvent(TDataEvent.deFieldChange, this); }
      }
    }
    class TADOBlobStream : TMemoryStream
    {
      public TField Field;
      public override void Destroy() { if (Field != null) Field.Value = ToArray(); Field = null; base.Destroy(); }
    }

    protected internal override void InternalOpen()
    {
      using (var cmd = Parameters.Command(ConnectionString, CommandText, CommandType))
      try
      {
        using (var r = cmd.ExecuteReader())
        {
          FRows = new List<object[]>();
          // Like Jet's recordsets, a name that several columns share (SELECT * over joined tables) is given as "Table.Column".
          var names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToList();
          for (int i = 0; i < r.FieldCount; i++)
            new TADOField(this, names.Count(n => string.Equals(n, names[i], StringComparison.OrdinalIgnoreCase)) > 1 ? r.GetSchemaTable().Rows[i]["BaseTableName"] + "." + names[i] : names[i], r.GetFieldType(i));
          while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); FRows.Add(row); }
        }
      }
      finally { cmd.Connection.Dispose(); }
      FCur = -1;
    }
    protected internal override void InternalClose() { FRows = null; foreach (var f in Fields.FList.ToArray()) { Fields.Remove(f); f.Free(); } }
    protected internal override bool IsCursorOpen() => FRows != null;
    protected internal override IntPtr AllocRecordBuffer() { var b = Marshal.AllocHGlobal(4); Marshal.WriteInt32(b, -1); return b; }
    protected internal override void FreeRecordBuffer(ref IntPtr Buffer) { Marshal.FreeHGlobal(Buffer); Buffer = IntPtr.Zero; }
    protected internal override void InternalFirst() => FCur = -1;
    protected internal override void InternalLast() => FCur = FRows.Count;
    protected internal override void InternalSetToRecord(IntPtr Buffer) => FCur = Marshal.ReadInt32(Buffer);
    protected internal override int GetRecordCount() => FRows?.Count ?? -1;
    protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
    {
      int i = GetMode == TGetMode.gmNext ? FCur + 1 : GetMode == TGetMode.gmPrior ? FCur - 1 : FCur;
      if (i < 0 || i >= FRows.Count) { if (GetMode != TGetMode.gmCurrent) FCur = i < 0 ? -1 : FRows.Count; return i < 0 ? TGetResult.grBOF : TGetResult.grEOF; }
      FCur = i; Marshal.WriteInt32(Buffer, i); return TGetResult.grOK;
    }
    /// <summary>The field's bytes to read, or a stream whose bytes become the field's value when it is freed.</summary>
    public override TStream CreateBlobStream(TField Field, TBlobStreamMode Mode)
    {
      if (Mode == TBlobStreamMode.bmWrite) return new TADOBlobStream { Field = Field };
      var s = new TADOBlobStream(); var v = Field.Value;
      var b = v as byte[] ?? (v == null ? new byte[0] : System.Text.Encoding.Default.GetBytes(Convert.ToString(v)));
      s.Write(b, 0, b.Length); s.Position = 0; return s;
    }
  }
  public class TADODataSet : TCustomADODataSet { public TADODataSet(Component AOwner) : base(AOwner) { } }
}
namespace Borland.Vcl
{
  /// <summary>ADODB's table dataset: opens every row of the named table (044's SNI tables).</summary>
  public class TADOTable : TCustomADODataSet
  {
    public TADOTable(Component AOwner) : base(AOwner) { }
    string FTableName = "";
    public string TableName { get => FTableName; set { FTableName = value; CommandText = "SELECT * FROM [" + value + "]"; } }
  }
}
namespace Borland.Vcl
{
  /// <summary>DBGrids' data grid (nothing drawn): the data source it shows.</summary>
  public class TDBGrid : TCustomGrid { public TDBGrid(Component AOwner) : base(AOwner) { } public TDataSource DataSource; }
}
namespace Borland.Vcl.Units
{
  public static class DBCtrls { } public static class DBGrids { } public static class DBTables { }
}
