using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using DelfStorage;
using DelfTypesUnit;

/// <summary>
/// Unit DelfPackageUnit
/// </summary>

namespace DelfPackageUnit
{
    /// <summary>
    /// Declares a public type with no members of its own.
    /// </summary>
    [TUnitName("DelfPackageUnit")]
    public partial class TDelfPackage
    {
    }
}
