// Stand-in for VCL.NET's ADOInt unit (the ADO 2.x type library) and the OLE DB interfaces that 020's ADODB
// port (CYVEVIA.Vcl) names. Declarations only so far: the objects behind them (ADO on SQLite, created
// through ActiveX.CoCreateInstance on ADO's class ids) are not written yet.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  public interface _Connection { }
  public interface _Recordset { }
  public interface _Command { }
  public interface _Parameter { }
  public interface Parameters { }
  public interface Properties { }
  public interface Property { }
  public interface Error { }
  public interface Errors { }
  public interface Fields { }
  public interface Field { }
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
