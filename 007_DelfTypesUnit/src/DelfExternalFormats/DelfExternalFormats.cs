using Borland.Delphi;
using DelfFormattingUnit;
using DelfTypesUnit;
using EventObserverUnit;

/// <summary>
/// Unit DelfExternalFormats
/// </summary>

namespace DelfExternalFormats
{
}
