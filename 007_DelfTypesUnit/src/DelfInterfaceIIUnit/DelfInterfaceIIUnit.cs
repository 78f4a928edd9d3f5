using Borland.Delphi;
using Borland.Vcl;
using DelfTypesUnit;
using ReadPartialDelfDataUnit;

/// <summary>
/// Unit DelfInterfaceIIUnit
/// </summary>

namespace DelfInterfaceIIUnit
{
}
