// Stand-in for VCL.NET's Db unit (Borland.Vcl.Db): the enumerations, events and small classes that the
// datasets, fields and 020's own ADODB port (CYVEVIA.Vcl) name.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
  public enum TFieldType { ftUnknown, ftString, ftSmallint, ftInteger, ftWord, ftBoolean, ftFloat, ftCurrency, ftBCD, ftDate, ftTime,
    ftDateTime, ftBytes, ftVarBytes, ftAutoInc, ftBlob, ftMemo, ftGraphic, ftFmtMemo, ftParadoxOle, ftDBaseOle, ftTypedBinary, ftCursor,
    ftFixedChar, ftWideString, ftLargeint, ftADT, ftArray, ftReference, ftDataSet, ftOraBlob, ftOraClob, ftVariant, ftInterface, ftIDispatch,
    ftGuid, ftTimeStamp, ftFMTBcd, ftFixedWideChar, ftWideMemo, ftOraTimeStamp, ftOraInterval }
  public enum TDataSetState { dsInactive, dsBrowse, dsEdit, dsInsert, dsSetKey, dsCalcFields, dsFilter, dsNewValue, dsOldValue, dsCurValue,
    dsBlockRead, dsInternalCalc, dsOpening }
  public enum TFieldKind { fkData, fkCalculated, fkLookup, fkInternalCalc, fkAggregate }
  public enum TGetMode { gmCurrent, gmNext, gmPrior }
  public enum TGetResult { grOK, grBOF, grEOF, grError }
  public enum TBookmarkFlag { bfCurrent, bfBOF, bfEOF, bfInserted }
  /// <summary>TResyncMode: the set of rmExact/rmCenter (bits).</summary>
  [Flags] public enum TResyncMode { rmExact = 1, rmCenter = 2 }
  public enum TDataEvent { deFieldChange, deRecordChange, deDataSetChange, deDataSetScroll, deLayoutChange, deUpdateRecord, deUpdateState,
    deCheckBrowseMode, dePropertyChange, deFieldListChange, deFocusControl, deParentScroll, deConnectChange, deReconcileError, deDisabledStateChange }
  [Flags] public enum TLocateOptions { loCaseInsensitive = 1, loPartialKey = 2 }
  public enum TIndexOption { ixPrimary, ixUnique, ixDescending, ixCaseInsensitive, ixExpression, ixNonMaintained }
  [Flags] public enum TIndexOptions { ixPrimary = 1, ixUnique = 2, ixDescending = 4, ixCaseInsensitive = 8, ixExpression = 16, ixNonMaintained = 32 }
  [Flags] public enum TFilterOptions { foCaseInsensitive = 1, foNoPartialCompare = 2 }
  public enum TUpdateKind { ukModify, ukInsert, ukDelete }
  public enum TUpdateStatus { usUnmodified, usModified, usInserted, usDeleted }
  public enum TBlobStreamMode { bmRead, bmWrite, bmReadWrite }
  public enum TPSCommandType { ctUnknown, ctQuery, ctTable, ctStoredProc, ctSelect, ctInsert, ctUpdate, ctDelete, ctDDL }
  public enum TDataAction { daFail, daAbort, daRetry }
  public enum TParamType { ptUnknown, ptInput, ptOutput, ptInputOutput, ptResult }

  public delegate void TDataSetNotifyEvent(TDataSet DataSet);
  public delegate void TDataSetErrorEvent(TDataSet DataSet, EDatabaseError E, ref TDataAction Action);
  public delegate void TFilterRecordEvent(TDataSet DataSet, ref bool Accept);
  public delegate void TLoginEvent(object Sender, string Username, string Password);
  public delegate void TConnectChangeEvent(object Sender, bool Connecting);

  public class EDatabaseError : Exception { public EDatabaseError(string Msg) : base(Msg) { } }
  public class EUpdateError : EDatabaseError
  {
    public EUpdateError(string NativeError, string Context, int ErrCode, int PrevError, Exception E) : base(NativeError) { ErrorCode = ErrCode; OriginalException = E; }
    public int ErrorCode; public Exception OriginalException;
  }

  /// <summary>Connections (TADOConnection): Connected, Open/Close, and the datasets that use it.</summary>
  public class TCustomConnection : TComponent
  {
    public TCustomConnection(Component AOwner) : base(AOwner) { }
    internal readonly List<object> FClients = new List<object>();
    public TNotifyEvent AfterConnect, BeforeConnect, AfterDisconnect, BeforeDisconnect;
    public TLoginEvent OnLogin;
    public bool LoginPrompt;
    public bool Connected { get => GetConnected(); set => SetConnected(value); }
    public void Open() => Connected = true;
    public void Close() => Connected = false;
    public int DataSetCount => FClients.FindAll(c => c is TDataSet).Count;
    public TDataSet get_DataSets(int Index) => (TDataSet)FClients.FindAll(c => c is TDataSet)[Index];
    protected internal virtual bool GetConnected() => false;
    protected internal virtual void SetConnected(bool Value)
    {
      if (Value == GetConnected()) return;
      if (Value) { BeforeConnect?.Invoke(this); DoConnect(); SendConnectEvent(true); AfterConnect?.Invoke(this); }
      else { BeforeDisconnect?.Invoke(this); SendConnectEvent(false); DoDisconnect(); AfterDisconnect?.Invoke(this); }
    }
    protected internal virtual void DoConnect() { }
    protected internal virtual void DoDisconnect() { }
    protected internal virtual void SendConnectEvent(bool Connecting) { foreach (var c in FClients.ToArray()) (c as TDataSet)?.DataEvent(TDataEvent.deConnectChange, Connecting); }
    protected internal virtual void RegisterClient(object Client, TConnectChangeEvent Event = null) { FClients.Add(Client); }
    protected internal virtual void UnRegisterClient(object Client) { FClients.Remove(Client); }
  }

  public class TDataSource : TComponent
  {
    public TDataSource(Component AOwner) : base(AOwner) { }
    TDataSet FDataSet;
    public TDataSet DataSet { get => FDataSet; set => FDataSet = value; }
    public bool Enabled = true;
    public TDataSetState State => FDataSet?.State ?? TDataSetState.dsInactive;
    public TNotifyEvent OnDataChange, OnStateChange;
  }

  public class TDataLink : TPersistent
  {
    TDataSource FDataSource;
    public TDataSource DataSource { get => FDataSource; set => FDataSource = value; }
    public TDataSet DataSet => FDataSource?.DataSet;
    public bool Active => DataSet != null && DataSet.Active;
    protected internal virtual void ActiveChanged() { }
    protected internal virtual void RecordChanged(TField Field) { }
  }

  /// <summary>The master side of a master/detail link: the master's key fields by name.</summary>
  public class TMasterDataLink : TDataLink
  {
    public TMasterDataLink(TDataSet DataSet) { FOwner = DataSet; }
    readonly TDataSet FOwner; string FFieldNames = "";
    public TList Fields = new TList();
    public string FieldNames { get => FFieldNames; set { FFieldNames = value; Fields.Clear(); if (DataSet != null && DataSet.Active) DataSet.GetFieldList(Fields, value); } }
    public TNotifyEvent OnMasterChange, OnMasterDisable;
  }

  public class TParam : TCollectionItem
  {
    public TParam(TCollection Collection) : base(Collection) { }
    public string Name = "";
    public TFieldType DataType;
    public TParamType ParamType;
    public int Size, Precision, NumericScale;
    public object Value;
    public bool IsNull => Value == null || Value is DBNull;
  }

  public class TParams : TCollection
  {
    public TParams() : base(new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TParam))) { }
    public TParams(MarshalByRefObject Owner) : base(new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TParam))) { }
    public TParam get_Items(int Index) => (TParam)GetItem(Index);
    public TParam FindParam(string Value) { foreach (TParam p in this) if (string.Equals(p.Name, Value, StringComparison.OrdinalIgnoreCase)) return p; return null; }
    public TParam ParamByName(string Value) => FindParam(Value) ?? throw new EDatabaseError("Parameter '" + Value + "' not found");
    public TParam CreateParam(TFieldType FldType, string ParamName, TParamType ParamType)
    { var p = (TParam)Add(); p.Name = ParamName; p.DataType = FldType; p.ParamType = ParamType; return p; }
  }

  public class TIndexDef : TCollectionItem
  {
    public TIndexDef(TCollection Owner) : base(Owner) { }
    public TIndexDef(TIndexDefs Owner, string Name, string Fields, TIndexOptions Options) : base(Owner) { this.Name = Name; this.Fields = Fields; this.Options = Options; }
    public string Name = "", Fields = "", DescFields = "", CaseInsFields = "", Expression = "";
    public TIndexOptions Options;
  }

  public class TIndexDefs : TCollection
  {
    public TIndexDefs(TDataSet DataSet) : base(new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TIndexDef))) { }
    public bool Updated;
    public TIndexDef get_Items(int Index) => (TIndexDef)GetItem(Index);
    public TIndexDef AddIndexDef() => (TIndexDef)Add();
    public void Update() { }
    public TIndexDef Find(string Name) { foreach (TIndexDef d in this) if (string.Equals(d.Name, Name, StringComparison.OrdinalIgnoreCase)) return d; throw new EDatabaseError("Index '" + Name + "' not found"); }
    public TIndexDef GetIndexForFields(string Fields, bool CaseInsensitive)
    { foreach (TIndexDef d in this) if (string.Equals(d.Fields, Fields, StringComparison.OrdinalIgnoreCase)) return d; return null; }
  }

  public class TFieldDef : TCollectionItem
  {
    public TFieldDef(TCollection Owner) : base(Owner) { }
    public string Name = "";
    public TFieldType DataType;
    public int Size, Precision;
    public bool Required, InternalCalcField;
    public int FieldNo => Index + 1;
    public TFieldDefs ChildDefs;
    public TField CreateField(Component Owner) => TField.Create(Owner, DataType, Name, Size);
  }

  public class TFieldDefs : TCollection
  {
    public TFieldDefs(TDataSet DataSet) : base(new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TFieldDef))) { }
    public bool Updated;
    public TFieldDef get_Items(int Index) => (TFieldDef)GetItem(Index);
    public TFieldDef AddFieldDef() => (TFieldDef)Add();
    public void Add(string Name, TFieldType DataType, int Size = 0, bool Required = false)
    { var d = AddFieldDef(); d.Name = Name; d.DataType = DataType; d.Size = Size; d.Required = Required; }
    public int IndexOf(string Name) { for (int i = 0; i < Count; i++) if (string.Equals(get_Items(i).Name, Name, StringComparison.OrdinalIgnoreCase)) return i; return -1; }
    public TFieldDef Find(string Name) => IndexOf(Name) >= 0 ? get_Items(IndexOf(Name)) : throw new EDatabaseError("Field '" + Name + "' not found");
    public void Update() { }
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The Db unit's routines.</summary>
  public static class Db
  {
    public static void DatabaseError(string Message, Component Component = null) =>
      throw new EDatabaseError(Component is TComponent c && c.Name != "" ? c.Name + ": " + Message : Message);
    public static void DatabaseErrorFmt(string Message, object[] Args, Component Component = null) => DatabaseError(SysUtils.Format(Message, Args), Component);
  }
  /// <summary>The ADOConst and DBConsts units: their resource strings (read by key through LoadResString).</summary>
  public sealed class ADOConst { }
  public sealed class DBConsts { }
  /// <summary>The ADOInt unit's constants.</summary>
  public static class ADOInt { public static readonly TOleVarData NullVariantData = new TOleVarData { VT = 1 }; }
  /// <summary>The ADODB unit (its classes are 020's port, CYVEVIA.Vcl).</summary>
  public static class ADODB { }
}
namespace Borland.Vcl.Db { internal static class DbUnit { } }
namespace Borland.Vcl.DBGrids { internal static class DBGridsUnit { } }
namespace Borland.Vcl.Dbgrids { internal static class DbgridsUnit { } }
namespace Borland.Vcl.DbGrids { internal static class DbGridsUnit { } }
namespace Borland.Vcl.DbCtrls { internal static class DbCtrlsUnit { } }
namespace Borland.Vcl.DbClient { internal static class DbClientUnit { } }
namespace Borland.Vcl.DBTables { internal static class DBTablesUnit { } }
namespace Borland.Vcl.Adodb { internal static class AdodbUnit { } }
