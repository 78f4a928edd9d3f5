// The class reference of TWordProcessorViewOptionsComponent (af, instance ct) that the unit's component registration names; the first commit lacks it.
namespace WordProcessorViewOptionsComponentUnit
{
	partial class TWordProcessorViewOptionsComponent
	{
		public class af : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static readonly af ct = new af();
			public af() { FInstanceTypeHandle = typeof(TWordProcessorViewOptionsComponent).TypeHandle; }
		}
	}
}
