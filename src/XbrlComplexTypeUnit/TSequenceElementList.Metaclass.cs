// The class reference of XbrlComplexTypeUnit.TSequenceElementList that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlComplexTypeUnit
{
	partial class TSequenceElementList
	{
		public class m : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public m() { FInstanceTypeHandle = typeof(TSequenceElementList).TypeHandle; }
		}
	}
}
