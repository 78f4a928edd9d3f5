// The SIE unit SieConstantsUnit, missing from the repository: written from its callers.
namespace SieConstantsUnit
{
  internal static class SieConstantsUnitMarker { }
}
