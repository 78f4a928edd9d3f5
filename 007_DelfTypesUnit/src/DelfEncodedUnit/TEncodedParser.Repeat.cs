/*
 * Declares TEncodedParser, an empty public class tagged with the DelfEncodedUnit unit name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using DelfExceptionsUnit;
using DelfTypesUnit;

/// <summary>
/// Unit DelfEncodedUnit
/// </summary>

namespace DelfEncodedUnit
{
    [TUnitName("DelfEncodedUnit")]
    public class TEncodedParser
    {
    }
}
