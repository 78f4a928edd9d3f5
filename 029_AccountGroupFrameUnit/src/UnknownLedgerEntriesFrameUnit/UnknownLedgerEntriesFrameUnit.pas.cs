namespace UnknownLedgerEntriesFrameUnit
{
	using Borland.Vcl;

	using AccountsManagerInterfaceUnit;

	using DataProviderTypesUnit;

	using AccountsManagerUnit;

	using QueryEditFormUnit;

	using CyveviaQueryUnit;

	using CyveviaPeriodFormUnit;

	using CyveviaRefCountUnit;

	using CyveviaEnumFrameUnit;

	using QueryEditFrameUnit;

	using CyveviaDataRequesterFrameUnit;

	using IxreVo;

	using CyveviaEnumFunctionsUnit;
	/// <summary>
	/// Frame for ledger entries shown under the Unknown group; it declares no members of its own.
	/// </summary>
	public class TUnknownLedgerEntriesFrame : TFrame
	{
	}
}
