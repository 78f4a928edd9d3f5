// CYVEVIAEventUnit: the unit class that the storage manager's initialisation names (typeof); the unit's own
// classes are not yet needed by the parts in the build.
namespace CYVEVIAEventUnit.Units
{
	public sealed class CYVEVIAEventUnit { }
}
