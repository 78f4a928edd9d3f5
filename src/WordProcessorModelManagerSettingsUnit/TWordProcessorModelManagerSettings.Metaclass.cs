// The class reference of WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings that its class methods name; the first commit lacks it.
namespace WordProcessorModelManagerSettingsUnit
{
	partial class TWordProcessorModelManagerSettings
	{
		public class u : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public u() { FInstanceTypeHandle = typeof(TWordProcessorModelManagerSettings).TypeHandle; }
		}
	}
}
