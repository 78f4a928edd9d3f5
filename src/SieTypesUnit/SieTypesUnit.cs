// The SIE unit SieTypesUnit, missing from the repository: written from its callers.
namespace SieTypesUnit
{
  internal static class SieTypesUnitMarker { }
}
