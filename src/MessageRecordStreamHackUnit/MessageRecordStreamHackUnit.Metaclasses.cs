// MessageRecordStreamHackUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MessageRecordStreamHackUnit
{
  partial class TRecordData
  {
    public class fc : Borland.Delphi.__na21253d601aa31a4612b438b { public fc() { FInstanceTypeHandle = typeof(TRecordData).TypeHandle; } }
  }
  partial class TRecordStreamHack
  {
    public class fb : Borland.Delphi.__na21253d601aa31a4612b438b { public fb() { FInstanceTypeHandle = typeof(TRecordStreamHack).TypeHandle; } }
  }
}
