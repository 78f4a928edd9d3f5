// CustMsgUnit (001): TCustomerOverrideMsg's class reference (hh.bon) under the names the form models pass to GetMsg.
namespace CustMsgUnit
{
  partial class TCustomerOverrideMsg
  {
    public static class MetaClass { public static hh Instance => hh.bon; }
    public static class TMetaClass { public static hh Instance => hh.bon; }
  }
}
