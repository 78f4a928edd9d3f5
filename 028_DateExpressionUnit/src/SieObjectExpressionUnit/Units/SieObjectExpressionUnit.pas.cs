/*
 * Declares an empty sealed class with no members; of the expression units, it imports only
 * AccountIdExpressionUnit, next to the statement and query helper namespaces.
 */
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
using AccountIdExpressionUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;

namespace SieObjectExpressionUnit.Units
{
    /// <summary>
    /// No fields or methods, so it adds no behaviour.
    /// </summary>
    public sealed class SieObjectExpressionUnit
    {
    }
}
