// PrintIncommingBalanceUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintIncommingBalanceUnit
{
  partial class TPrintIncommingBalance
  {
    public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintIncommingBalance).TypeHandle; } public static readonly TMetaClass Instance = new TMetaClass(); }
  }
}
