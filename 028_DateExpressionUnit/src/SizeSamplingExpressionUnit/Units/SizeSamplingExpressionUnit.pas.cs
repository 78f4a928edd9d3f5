using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using AccountsManagerInterfaceUnit;
using DataProviderInterfaceUnit.Units;
using SortedObjectListUnit.Units;
using EventUnit.Units;
using CydeLia.Units;
using TaExpressionUnit.Units;
using XmlUnit.Units;
using TransactionAnalysisTypes.Units;
using TaStatementUnit.Units;

namespace SizeSamplingExpressionUnit.Units
{
    /// <summary>
    /// Unit-level holder for the size sampling expression unit. It declares no global constants or
    /// routines at present.
    /// </summary>
    public sealed partial class SizeSamplingExpressionUnit
    {
    }
}
