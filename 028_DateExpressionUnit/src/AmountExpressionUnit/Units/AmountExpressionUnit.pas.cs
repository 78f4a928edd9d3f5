/*
 * Declares an empty sealed class; the imported namespaces, including AccountIdExpressionUnit, are
 * the only tie between this unit and the expression, statement and journal entry test units around
 * it.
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
using NorvaTor.Units;

namespace AmountExpressionUnit.Units
{
    /// <summary>
    /// No members, so nothing here can be called or instantiated with state.
    /// </summary>
    public sealed class AmountExpressionUnit
    {
    }
}
