using Borland.Delphi;

/// <summary>
/// Unit DelfPrintUnit
/// </summary>

namespace DelfPrintUnit
{
}
