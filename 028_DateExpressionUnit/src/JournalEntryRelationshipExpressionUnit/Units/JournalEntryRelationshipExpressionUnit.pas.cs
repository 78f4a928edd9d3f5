/*
 * Declares an empty sealed class with no members; its imports reach both the
 * AccountIdExpressionUnit and JournalEntryStatementResultItemUnit namespaces beside the shared
 * expression, statement and query helper units.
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
using JournalEntryStatementResultItemUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;

namespace JournalEntryRelationshipExpressionUnit.Units
{
    /// <summary>
    /// Has no fields or methods, so it adds no behaviour of its own.
    /// </summary>
    public sealed class JournalEntryRelationshipExpressionUnit
    {
    }
}
