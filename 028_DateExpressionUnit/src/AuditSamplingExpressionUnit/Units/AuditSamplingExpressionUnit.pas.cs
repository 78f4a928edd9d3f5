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
using JournalEntryTestUnit.Units;
using IxreVo.Units;
using JournalEntryStatementResultItemUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using JournalEntryStatementResultUnit.Units;
using RanmarUnit.Units;

namespace AuditSamplingExpressionUnit.Units
{
    /// <summary>
    /// Unit-level holder for the audit sampling expression unit. It declares no global constants or
    /// routines; the shared random generator it depends on is released by the Ranmar unit at
    /// shutdown.
    /// </summary>
    public sealed partial class AuditSamplingExpressionUnit
    {
    }
}
