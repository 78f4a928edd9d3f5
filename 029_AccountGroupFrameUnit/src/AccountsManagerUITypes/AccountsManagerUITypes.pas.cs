namespace AccountsManagerUITypes
{
	using Borland.Delphi.System;

	using JournalEntriesAddressUnit;

	using AccountsManagerInterfaceUnit;

	using IxreVo;

	using CyveviaEnumFunctionsUnit;

	using QueryEditFormUnit;

	using CyveviaQueryUnit;

	using CyveviaPeriodFormUnit;

	using CyveviaInitiatingFieldsFormUnit;

	using QueryEditFrameUnit;

	using CyveviaPeriodFrameUnit;

	using CyveviaEnumFormUnit;

	using CyveviaYesNoPeriodFormUnit;

	using CyveviaDataRequesterFrameUnit;

	using CyveviaRefCountUnit;

	using FinancialYearFormUnit;

	using CyveviaTextExportUnit;
	/// <summary>
	/// Ledger entry type used by journal entry forms; it declares no members of its own.
	/// </summary>
	public class TJEFormLedgerEntry
	{
	}
}
