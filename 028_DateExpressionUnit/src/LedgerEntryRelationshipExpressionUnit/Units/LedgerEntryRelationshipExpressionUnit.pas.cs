/*
 * Declares an empty sealed class with no members; besides the common expression and statement
 * units, it imports both the AccountIdExpressionUnit and AmountExpressionUnit namespaces.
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
using AmountExpressionUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;

namespace LedgerEntryRelationshipExpressionUnit.Units
{
    /// <summary>
    /// Has no members of its own, so it holds no state and exposes nothing callable.
    /// </summary>
    public sealed class LedgerEntryRelationshipExpressionUnit
    {
    }
}
