// The default-settings and default-view-options fields of TWordProcessorModelManagerComponent and its class reference (ah, instance cv),
// which the first commit's methods and the component registration name and do not declare.
namespace WordProcessorModelManagerComponentUnit
{
	partial class TWordProcessorModelManagerComponent
	{
		internal WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent FDefaultSettings;
		internal WordProcessorViewOptionsComponentUnit.TWordProcessorViewOptionsComponent FDefaultViewOptions;
		public class ah : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static readonly ah cv = new ah();
			public ah() { FInstanceTypeHandle = typeof(TWordProcessorModelManagerComponent).TypeHandle; }
		}
	}
}
