// The unit class of XbrlExportSettingsUnit that its classes' static constructors name (nothing to initialise); the first commit lacks it.
namespace XbrlExportSettingsUnit.Units
{
	public sealed class XbrlExportSettingsUnit { }
}
