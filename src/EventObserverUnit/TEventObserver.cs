// EventObserverUnit.TEventObserver: a list of event handlers (method pointers) that DoEvent calls in turn
// with the same arguments; the typed observers of the parts add Add/Remove for their own event types.
using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace EventObserverUnit
{
  [TUnitName("EventObserverUnit")]
  public class TEventObserver : IDisposable
  {
    public class __ne307fea0f5e7794e7f44a1e0 : __na21253d601aa31a4612b438b
    {
      public static __ne307fea0f5e7794e7f44a1e0 __nb235c1e93c71e7796b98d39c = new __ne307fea0f5e7794e7f44a1e0();
      public __ne307fea0f5e7794e7f44a1e0() { FInstanceTypeHandle = typeof(TEventObserver).TypeHandle; }
    }
    readonly List<Delegate> FItems = new List<Delegate>();
    public int Count => FItems.Count;
    public Delegate get_Items(int Index) => FItems[Index];
    protected void Add_(TMethod aMethod) { if (aMethod.Code != null && !FItems.Contains(aMethod.Code)) FItems.Add(aMethod.Code); }
    protected void Remove_(TMethod aMethod) { if (aMethod.Code != null) FItems.Remove(aMethod.Code); }
    /// <summary>Calls every handler with Args, the last added last; a handler may remove itself meanwhile.</summary>
    public void DoEvent(object[] Args) { foreach (var d in FItems.ToArray()) d.DynamicInvoke(Args); }
    public void Free() => Dispose();
    public void Dispose() => FItems.Clear();
  }
}

namespace EventObserverUnit.Units
{
  /// <summary>The unit's class, whose class constructor the units that use EventObserverUnit run.</summary>
  public sealed class EventObserverUnit { }
}
