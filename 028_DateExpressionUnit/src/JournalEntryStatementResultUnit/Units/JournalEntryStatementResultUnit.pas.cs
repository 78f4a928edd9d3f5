/*
 * Declares an empty sealed class with no members; its imports bring in the SIE model ledger entry
 * and journal entry units together with JournalEntryStatementResultItemUnit, alongside the
 * expression and statement units.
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
using SieModelLedgerEntryUnit.Units;
using SieModelJournalEntryUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using JournalEntryStatementResultItemUnit.Units;

namespace JournalEntryStatementResultUnit.Units
{
    /// <summary>
    /// Carries no fields or methods, so any result handling happens elsewhere.
    /// </summary>
    public sealed class JournalEntryStatementResultUnit
    {
    }
}
