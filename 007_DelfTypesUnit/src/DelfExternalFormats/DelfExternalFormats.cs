using Borland.Delphi;
using DelfFormattingUnit;
using DelfTypesUnit;
using EventObserverUnit;
using CyveviaSystem;

/// <summary>
/// Unit DelfExternalFormats
/// </summary>

namespace DelfExternalFormats
{
}
