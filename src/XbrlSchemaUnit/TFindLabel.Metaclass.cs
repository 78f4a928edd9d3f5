// The class reference of XbrlSchemaUnit.TFindLabel that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlSchemaUnit
{
	partial class TFindLabel
	{
		public class al : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public al() { FInstanceTypeHandle = typeof(TFindLabel).TypeHandle; }
		}
	}
}
