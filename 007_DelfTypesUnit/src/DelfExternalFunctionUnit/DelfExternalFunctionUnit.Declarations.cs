using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using DelfTypesUnit;

/// <summary>
/// Unit DelfExternalFunctionUnit
/// </summary>

namespace DelfExternalFunctionUnit
{
    [TUnitName("DelfExternalFunctionUnit")]
    public partial class TDelfExternalFunctionManager : IDisposable
    {
    }

    [TUnitName("DelfExternalFunctionUnit")]
    public abstract partial class TDelfExternalFunction
    {
    }

    [TUnitName("DelfExternalFunctionUnit")]
    public partial class TDelfExternalParamAndResult
    {
    }
}
