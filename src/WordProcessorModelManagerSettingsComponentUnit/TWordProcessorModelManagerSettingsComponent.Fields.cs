// The fields of TWordProcessorModelManagerSettingsComponent and its class reference's instance (ag.cu), which the first commit's methods name and do not declare.
namespace WordProcessorModelManagerSettingsComponentUnit
{
	partial class TWordProcessorModelManagerSettingsComponent
	{
		internal WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings FSettings;
		internal bool Disposed_;
		partial class ag { public static ag cu; }
	}
}
