using Borland.Delphi;

/// <summary>
/// Unit EventObserverUnit
/// </summary>

namespace EventObserverUnit
{
}
