// The SIE unit SieModelDimensionUnit, missing from the repository: written from its callers.
namespace SieModelDimensionUnit
{
  internal static class SieModelDimensionUnitMarker { }
}
