// CustMsgUnit (001): the unit class that the class constructors of its users run (Delphi unit initialisation order); the first commit does not hold it.
namespace CustMsgUnit.Units { public static class CustMsgUnit { } }
namespace CustMsgUnit
{
	// TCustomerOverrideMsg's class reference, passed as Self to its class methods (hh.bon) under the names MetaClass.Instance and TMetaClass.Instance.
	partial class TCustomerOverrideMsg
	{
		public static class MetaClass { public static hh Instance => hh.bon; }
		public static class TMetaClass { public static hh Instance => hh.bon; }
	}
}
