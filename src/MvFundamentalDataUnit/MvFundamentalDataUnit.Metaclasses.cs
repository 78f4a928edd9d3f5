// MvFundamentalDataUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvFundamentalDataUnit
{
  partial class TFundamentalDataErrorHandler
  {
    public class MetaTFundamentalDataErrorHandler : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTFundamentalDataErrorHandler() { FInstanceTypeHandle = typeof(TFundamentalDataErrorHandler).TypeHandle; } }
  }
}
