using Borland.Delphi;
using DelfTypesUnit;

/// <summary>
/// Unit DelfIterateMetadataUnit
/// </summary>

namespace DelfIterateMetadataUnit
{
}
