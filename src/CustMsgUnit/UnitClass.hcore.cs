// CustMsgUnit (001): the unit class that the class constructors of its users run (Delphi unit initialisation order); the first commit does not hold it.
namespace CustMsgUnit.Units { public static class CustMsgUnit { } }
namespace CustMsgUnit
{
	// TCustomerOverrideMsg's class reference, passed as Self to its class methods (as hh.bon, MetaClass.Instance and TMetaClass.Instance).
	partial class TCustomerOverrideMsg
	{
		public class hh : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly hh bon = new hh(); public hh() { FInstanceTypeHandle = typeof(TCustomerOverrideMsg).TypeHandle; } }
		public static class MetaClass { public static hh Instance => hh.bon; }
		public static class TMetaClass { public static hh Instance => hh.bon; }
	}
}
