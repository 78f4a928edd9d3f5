// CustMsgUnit: the class reference that callers read through a holder (TCustomerOverrideMsg.hh.bon).
namespace CustMsgUnit
{
  partial class TCustomerOverrideMsg { public static class hh { public static readonly Borland.Delphi.__na21253d601aa31a4612b438b bon = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TCustomerOverrideMsg)); } }
}
