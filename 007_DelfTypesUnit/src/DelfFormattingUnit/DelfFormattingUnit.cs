/*
 * Declares two empty classes: the public TDelfFormatting, tagged with its unit name, and the
 * internal partial TDelfFormatSettings.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using DelfTypesUnit;
using ServerInterfaceUnit;

/// <summary>
/// Unit DelfFormattingUnit
/// </summary>

namespace DelfFormattingUnit
{
    [TUnitName("DelfFormattingUnit")]
    public class TDelfFormatting
    {
    }

    internal partial class TDelfFormatSettings 
    {
    }
}
