// Generated from the first commit's own declarations: the Delphi interfaces of AMPeriodValueUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the accessor methods their implementers implement).
using Borland.Delphi.Data;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System;

namespace AMPeriodValueUnit
{
  public partial interface IPeriodValues
  {
    int GetCount();
    IPeriodValue GetItem(int I);
  }
}
