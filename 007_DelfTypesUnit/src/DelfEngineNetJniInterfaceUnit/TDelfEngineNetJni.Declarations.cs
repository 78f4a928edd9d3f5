using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using DelfEngineInterfaceUnit;
using DelfIterateMetadataUnit;
using DelfPrintUnit;
using DelfTypesUnit;

/// <summary>
/// Unit DelfEngineNetJniInterfaceUnit
/// </summary>

namespace DelfEngineNetJniInterfaceUnit
{
    [TUnitName("DelfEngineNetJniInterfaceUnit")]
    public partial class TDelfEngineNetJni : IDelfEngineInterface, IDisposable
    {
    }
}
