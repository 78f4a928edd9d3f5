using System.Windows.Forms;
using Borland.Vcl;

using AccountsManagerInterfaceUnit;
using SieWriterTypesUnit;
using SieExtendedTypeInfoUnit;
using AmCommonTypesUnit;
using CyveviaFinanceTypesUnit;
using AMDimEntityUnit;

using AccountNodesUnit;
using AccountAndDimValueUnit;
using AmClassesUnit;
using AccountsUnit;

using EntityTransTypesUnit;
using AccountAndAmountUnit;
using AccountAndAmountListUnit;

using AccountNodeInFinancialReportUnit;
using AccountNodeInFinancialReportListUnit;
using AmCustomListUnit;
using AMObjectListUnit;
using AMBalanceUnit;
using AMBalancesUnit;
using AMBalanceListUnit;
using AMBalanceTreeNodeUnit;
using AMBalanceTreeNodeListUnit;
using AMPeriodBalanceTreeNodeListUnit;
using AMPeriodBalanceTreeNodeUnit;

using AccountNodeInFinancialReportTreeUnit;
using AMRelativeAccountTreeUnit;



using changemonitorunit;
using EntityGenNoUnit;
using FinancialYearUnit;
using FinancialYearListUnit;
using FinancialVoucherGenNoUnit;
using JournalGenNoUnit;
using JournalEntryGenNoUnit;
using JournalEntryGenNoListUnit;
using JournalEntryTransRowGenNoUnit;
using JournalEntryTransRowGenNoListUnit;
using SimpleAccountsManagerUnit;
using AccountsInEntityPeriodUnit;
using AccountsInEntityPeriodListUnit;
using EntityUnit;
using EntityTransUnit;
using JournalUnit;
using JournalEntryUnit;
using JournalEntryListUnit;
using JournalEntryTransRowUnit;
using JournalEntryTransRowListUnit;
using JournalAccountLinkUnit;
using JournalAccountLinkListUnit;
using DimListUnit;
using DimValueListUnit;
using DimUnit;
using DimEntityUnit;
using DimEntityListUnit;
using DimValueUnit;
using JournalDimValueUnit;
using JournalDimValueListUnit;
using EntityPeriodUnit;
using AMUtilitiesUnit;

using BalanceAccountUnit;
using FinancialReportsBalanceAndResultRepUnit;
using FinancialReportsFormatsUnit;
using EntityTransListUnit;
using AccountInFinancialReportUnit;

using VATReportUnit;
using StdAccountIdUnit;
using SieTaxYearForSRUCodeIntervalUnit;
using SystemSettingsManagerUnit;
using OperationAccountsUnit;
using CashFlowStatementUnit;
using CashFlowStatementViewListUnit;
using SleOperationAccountsGroupUnit;
using SleOperationAccountsGroupListUnit;
using SleActivityUnit;
using UserUnit;
using FinancialReportUnit;
using FinancialReportsBudgetPartUnit;
using FinancialReportsCashFlowStatementRepUnit;
using DynamicObjectListUnit;
using SortedObjectListUnit;


using CyveviaEditUnit;
using CyveviaTableHeaderUnit;
using CyveviaTreeDataUnit;
using CyveviaTreeNodeUnit;

using FinancialReportTreeUnit;
using FinancialReportTreeNodeUnit;
using CyveviaTreeUnit;
using CyveviaTreeTypesUnit;

using SieWriterMiscellaneousRoutinesUnit;
using AccountAndOpeningBalanceListUnit;

using SieUtilitiesUnit;
using FinancialReportTreeNodeListUnit;

using CompanyCommentUnit;

using SisalaryLedgerEntityUnit;
using VoucherTypeUnit;
using VoucherTypeListUnit;
using AccountsManagerUnit;
using Process;
using DimTypeUnit;
using DimTypeListUnit;
using CyveviaFinanceAssembly.UtilityUnits;

using dsSystemSettingsKeys;
using miUnit_SystemSettingsKeys;


namespace SieWriterPart2Unit
{
    /// <summary>
    /// Sorted list whose order comes from the compare event passed in. The parameterless
    /// constructor takes whatever ordering the base class uses by default.
    /// </summary>
    internal class TObjectIdAndObjectTypeIdList : TSortedObjectList
    {
        /// <summary>
        /// Public field carried by the list; nothing in this class reads or writes it.
        /// </summary>
        public TObjectIdAndObjectTypeId ObjectIdAndObjectTypeId;
        public TObjectIdAndObjectTypeIdList() : base()
        {
        }

        public TObjectIdAndObjectTypeIdList(TCompareEvent Event) : base(Event)
        {
        }
    }
}
