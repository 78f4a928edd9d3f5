using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using DelfEngineInterfaceUnit;
using DelfIterateMetadataUnit;
using DelfPrintUnit;
using DelfTypesUnit;

/// <summary>
/// Unit DelfEngineNetDirectInterfaceUnit
/// </summary>

namespace DelfEngineNetDirectInterfaceUnit
{
    [TUnitName("DelfEngineNetDirectInterfaceUnit")]
    public partial class TDelfNetDirect : IDelfEngineInterface, IDisposable
    {
    }
}
