// CYVEVIA.Vcl (020's ADODB port): the records its code names and the first commit does not declare: the frames of
// TCustomADODataSet's nested routines (the locals those routines share with their outer method) and the parser state of
// TParameters.ParseSQL (the SQL text with its '\0' sentinel and the character under the scanner).
using System;
using Borland.Vcl;

namespace CYVEVIA.Vcl
{
  public struct TFound { public System.Text.StringBuilder Buffer; public char CurChar; }
  public struct TOpenCursorFrame { public object ActiveConnection, Source; }
  public struct TDefinePropertiesFrame { public TFiler Filer; }
  public struct TGetFieldDataFrame { public TField Field; public IntPtr Buffer, DataPtr; public bool NativeFormat; public TOleVarData LData; }
  public struct TSetFieldDataFrame { public TField Field; public IntPtr Buffer; public bool NativeFormat; }
  public struct TPSSetParamsFrame { public TParams AParams; }
  public struct TInitFieldDefsFrame { public bool HasAutoIncProp; }
}

namespace CYVEVIA.Vcl
{
  /// <summary>The RDS (Remote Data Service) connection that TADODataSet.RDSConnection names: a connection to an RDS web
  /// server, which is outside code that can't be had here; asking it for a recordset refuses.</summary>
  public class TRDSConnection : TCustomConnection
  {
    public TRDSConnection(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public _Recordset GetRecordset(string CommandText, string ConnectionString) => throw new EDatabaseError("RDS server not available");
  }
}

namespace CYVEVIA.Vcl
{
  // TADOCommand's and TParameters' fields, which the decompiled classes use and lost; the connection flags that a running
  // command sets (2 while executing, 4 while its parameters are refreshed) are kept as bits.
  public partial class TADOCommand
  {
    internal TADOConnection FConnection;
    internal string FConnectionString = "", FCommandText = "", FCommandTextAlias = "";
    internal System.ComponentModel.Component FComponentRef;
    internal _Command FCommandObject;
    internal TParameters FParameters;
    internal bool FParamCheck, Disposed_;
    internal TExecuteOptions FExecuteOptions;
    internal int FConnectionFlags;
    internal void SetConnectionFlag(int Flag, bool Value) => FConnectionFlags = Value ? FConnectionFlags | Flag : FConnectionFlags & ~Flag;
  }
  public partial class TParameters { internal bool FModified; }
}
