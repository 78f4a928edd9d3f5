/*
 * Defines one byte constant whose value, 0, stands for a journal entry group id that has not yet
 * been assigned.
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
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;

namespace JournalEntryStatementResultItemUnit.Units
{
    public sealed class JournalEntryStatementResultItemUnit
    {
        /// <summary>
        /// Because the value is zero, a default-initialised byte group id already reads as this
        /// unassigned state until something assigns another number.
        /// </summary>
        public const byte JournalEntryGroupIdThatMeansJournalEntryHasNotBeenAssignedAGroupId = 0;

    }
}
