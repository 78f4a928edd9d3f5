using Borland.Delphi;
using EventObserverUnit;

/// <summary>
/// Unit RequiredFormsUnit
/// </summary>

namespace RequiredFormsUnit
{
}
