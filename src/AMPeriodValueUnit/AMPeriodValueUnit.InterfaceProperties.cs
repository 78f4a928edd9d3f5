// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using Borland.Delphi;
using System.Reflection;
using System.Runtime.InteropServices;
using System;

namespace AMPeriodValueUnit
{
  public partial class TPeriodValues
  {
    int IPeriodValues.Count { get { return ((IPeriodValues)this).GetCount(); } }
    IPeriodValue IPeriodValues.this[int I] { get { return ((IPeriodValues)this).GetItem(I); } }
  }
}
