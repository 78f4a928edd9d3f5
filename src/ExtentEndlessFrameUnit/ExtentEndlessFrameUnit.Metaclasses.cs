// ExtentEndlessFrameUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ExtentEndlessFrameUnit
{
  partial class TExtentEndlessFrame
  {
    public class hi : Borland.Delphi.__na21253d601aa31a4612b438b { public hi() { FInstanceTypeHandle = typeof(TExtentEndlessFrame).TypeHandle; } public static readonly hi boo = new hi(); }
  }
}
