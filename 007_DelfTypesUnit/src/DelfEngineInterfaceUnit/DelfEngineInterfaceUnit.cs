using Borland.Delphi;

/// <summary>
/// Unit DelfEngineInterfaceUnit
/// </summary>

namespace DelfEngineInterfaceUnit
{
}
