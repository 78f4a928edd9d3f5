// The class reference of XbrlComplexTypeUnit.TXbrlComplexTypeList that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlComplexTypeUnit
{
	partial class TXbrlComplexTypeList
	{
		public class o : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public o() { FInstanceTypeHandle = typeof(TXbrlComplexTypeList).TypeHandle; }
		}
	}
}
