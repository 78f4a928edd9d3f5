// The class reference of XbrlDefinitionEditFormUnit.TXbrlDefinitionEditFormParameter that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlDefinitionEditFormUnit
{
	partial class TXbrlDefinitionEditFormParameter
	{
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public MetaClass() { FInstanceTypeHandle = typeof(TXbrlDefinitionEditFormParameter).TypeHandle; }
		}
	}
}
