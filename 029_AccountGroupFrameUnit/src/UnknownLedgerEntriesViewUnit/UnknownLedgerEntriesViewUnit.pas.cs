namespace UnknownLedgerEntriesViewUnit
{
	using Borland.Vcl;
	using CyveviaGUIUnit;

	using UnknownLedgerEntriesFrameUnit;

	using CyveviaProgBarUnit;

	using AccountsManagerUnit;

	using CyveviaRefCountUnit;

	using CyveviaQueryUnit;

	using ReportGeneratorUnit;

	using AccountsManagerInterfaceUnit;

	using CyveviaExprEvalUnit;

	using ReportGeneratorInterfaceUnit;

	using PeriodListViewerInterfaceUnit;

	using CyveviaDataRequesterFrameInterfaceUnit;

	using DataProviderTypesUnit;
	/// <summary>
	/// Panel that hosts the unknown ledger entries view for reports; it declares no members of its
	/// own.
	/// </summary>
	public class TUnknownLedgerEntriesViewer : TCustomPanel
	{
	}
}
