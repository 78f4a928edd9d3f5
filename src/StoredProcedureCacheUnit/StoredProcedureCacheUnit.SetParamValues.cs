// StoredProcedureCacheUnit: TStoredProcedureCache.SetParamValues, which the ExecuteSP methods call and the first commit lacks:
// the values, in order, into the cached command's parameters (null as DBNull).
using System;
using System.Data.OleDb;

namespace StoredProcedureCacheUnit
{
  public partial class TStoredProcedureCache
  {
    static void SetParamValues(OleDbCommand PCommand, object[] Parameters)
    {
      for (int I = 0; I < PCommand.Parameters.Count && Parameters != null && I < Parameters.Length; I++)
        PCommand.Parameters[I].Value = Parameters[I] ?? DBNull.Value;
    }
  }
}
