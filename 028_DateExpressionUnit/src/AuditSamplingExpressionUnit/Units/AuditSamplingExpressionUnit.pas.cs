using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using AccountsManagerInterfaceUnit;
using AccountsManagerInterfaceUnit.Units;
using DataClientInterfaceUnit.Units;
using DataProviderInterfaceUnit.Units;
using RedBlackTreeV4Unit.Units;
using RedBlackTreeIteratorV4Unit.Units;
using SortedObjectListUnit.Units;
using AccountRowSortedByNameListUnit.Units;
using AccountIdAndAccountRowListUnit.Units;
using BaseListUnit.Units;
using DataCollectionUnit.Units;
using AccountRowUnit.Units;
using AccountRowSortedByNodeIdListUnit.Units;
using EventUnit.Units;
using AddressInterfaceUnit.Units;
using AddressManagerInterfaceUnit.Units;
using AddressBaseHashedListUnit.Units;
using DefaultAddressUnit.Units;
using XmlVerySimpleUnit.Units;
using XmlDoc.Units;
using CydeLia.Units;
using JournalEntryInterfaceUnit.Units;
using TaExpressionUnit.Units;
using TaExpressionBaseUnit.Units;
using XmlUnit.Units;
using RentaNiaXmlStreamConstants.Units;
using TransactionAnalysisTypes.Units;
using TaStatementUnit.Units;
using TaStatementBaseUnit.Units;
using JournalEntryTestUnit.Units;
using TestBaseUnit.Units;
using IxreVo.Units;
using TaAccountList.Units;
using XmlExpressionValidationClass.Units;
using TransactionAnalysisConstants.Units;
using TransactionAnalysisConstantsNotLocalizable.Units;
using TaExpressionMiscellaneousRoutines.Units;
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
    public sealed class AuditSamplingExpressionUnit
    {
    }
}
