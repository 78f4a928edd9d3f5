// CustMsgUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace CustMsgUnit
{
  partial class TCustomerOverrideMsg { public class hh : Borland.Delphi.__na21253d601aa31a4612b438b { public hh() { FInstanceTypeHandle = typeof(TCustomerOverrideMsg).TypeHandle; } public static readonly hh bon = new hh(); } }
}
