// Stand-in for VCL.NET's ADOInt unit (the ADO 2.x type library) and the OLE DB interfaces that 020's ADODB
// port (CYVEVIA.Vcl) names, with the members the port calls (variants as object, enums as their numbers). Declarations only so far: the objects behind them (ADO on SQLite, created
// through ActiveX.CoCreateInstance on ADO's class ids) are not written yet.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  public interface _Connection
  {
    int Attributes { get; set; } int CommandTimeout { get; set; } int ConnectionTimeout { get; set; } string ConnectionString { get; set; }
    uint CursorLocation { get; set; } string DefaultDatabase { get; set; } uint IsolationLevel { get; set; } uint Mode { get; set; }
    string Provider { get; set; } int State { get; } string Version { get; } Errors Errors { get; } Properties Properties { get; }
    int BeginTrans(); void CommitTrans(); void RollbackTrans(); void Cancel(); void Close();
    void Open(string ConnectionString, string UserID, string Password, int Options);
    _Recordset Execute(string CommandText, ref object RecordsAffected, int Options);
    _Recordset OpenSchema(uint Schema, object Restrictions, object SchemaID);
  }
  public interface _Recordset
  {
    int AbsolutePosition { get; set; } object ActiveConnection { get; set; } Borland.Delphi.WordBool BOF { get; } Borland.Delphi.WordBool EOF { get; } object Bookmark { get; set; }
    int CacheSize { get; set; } uint CursorLocation { get; set; } uint CursorType { get; set; } uint EditMode { get; } Fields Fields { get; }
    object Filter { get; set; } string Index { get; set; } int LockType { get; set; } uint MarshalOptions { get; set; } int MaxRecords { get; set; }
    Properties Properties { get; } int RecordCount { get; } string Sort { get; set; } int State { get; } int Status { get; }
    void AddNew(object FieldList, object Values); void CancelBatch(uint AffectRecords); void CancelUpdate(); _Recordset Clone(uint LockType);
    uint CompareBookmarks(object Bookmark1, object Bookmark2); void Delete(uint AffectRecords);
    void Find(string Criteria, int SkipRecords, uint SearchDirection, object Start);
    void MoveFirst(); void MoveLast(); void MoveNext(); void MovePrevious(); _Recordset NextRecordset(ref object RecordsAffected);
    void Open(object Source, object ActiveConnection, uint CursorType, uint LockType, int Options); void Requery(int Options);
    void Resync(uint AffectRecords, uint ResyncValues); void Save(object Destination, uint PersistFormat); void Seek(object KeyValues, uint SeekOption);
    int Supports(uint CursorOptions); void Update(object Fields, object Values); void UpdateBatch(uint AffectRecords);
  }
  public interface _Command
  {
    _Connection ActiveConnection { get; set; } void _set_ActiveConnection(object Value); string CommandText { get; set; } int CommandTimeout { get; set; }
    uint CommandType { get; set; } Parameters Parameters { get; } bool Prepared { get; set; } Properties Properties { get; } int State { get; }
    void Cancel(); _Parameter CreateParameter(string Name, uint Type, uint Direction, int Size, object Value);
    _Recordset Execute(ref object RecordsAffected, ref object Parameters, int Options);
  }
  public interface _Parameter
  {
    string Name { get; set; } uint Type_ { get; set; } uint Direction { get; set; } int Size { get; set; } object Value { get; set; }
    int Attributes { get; set; } byte NumericScale { get; set; } byte Precision { get; set; } Properties Properties { get; }
    void AppendChunk(object Val);
  }
  public interface Parameters { int Count { get; } _Parameter this[object Index] { get; } void Append(object Object); void Delete(object Index); void Refresh(); }
  public interface Properties { int Count { get; } Property this[object Index] { get; } void Refresh(); }
  public interface Property { object Value { get; set; } string Name { get; } int Attributes { get; set; } }
  public interface Error { string Description { get; } int Number { get; } string Source { get; } string SQLState { get; } int NativeError { get; } }
  public interface Errors { int Count { get; } Error this[object Index] { get; } void Clear(); }
  public interface Fields { int Count { get; } Field this[object Index] { get; } void Refresh(); void Append(string Name, uint Type, int DefinedSize, int Attrib); }
  public interface Field { object Value { get; set; } object OriginalValue { get; } object UnderlyingValue { get; } int Attributes { get; } string Name { get; } int DefinedSize { get; } uint Type_ { get; } Properties Properties { get; } }
  public interface ConnectionEventsVt { }
  public interface RecordsetEventsVt { }
  public interface IConnectionPoint { }
  public interface IRowset { }
  public interface IAccessor { }
  public interface IRowsetFind { }
  public interface IMalloc { }
  public struct DBBINDING { }
  public struct DBCOLUMNINFO { }
  public class TDBBufferList { }
}
