// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;

namespace AMDbUtilsUnit
{
  public partial class TRepairDbResult
  {
    TRepairDbStages IRepairDbResult.DbRepairResult { get { return ((IRepairDbResult)this).GetRepairStage(); } }
    int[] IRepairDbResult.RecordArrayNewDb { get { return ((IRepairDbResult)this).GetRecordArrayNewDb(); } }
    int[] IRepairDbResult.RecordArrayOldDb { get { return ((IRepairDbResult)this).GetRecordArrayOldDb(); } }
  }
}
