using Borland.Delphi;

/// <summary>
/// Unit ServerInterfaceUnit
/// </summary>

namespace ServerInterfaceUnit
{
}
