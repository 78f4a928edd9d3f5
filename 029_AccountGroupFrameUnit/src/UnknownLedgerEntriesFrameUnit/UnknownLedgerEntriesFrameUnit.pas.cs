namespace UnknownLedgerEntriesFrameUnit
{
	using Borland.Vcl;

	using AccountsManagerInterfaceUnit;

	using DataProviderTypesUnit;

	using AccountsManagerUnit;








	using IxreVo;

	/// <summary>
	/// Declares TUnknownLedgerEntriesFrame as a TFrame descendant; its body declares no members.
	/// </summary>
	public class TUnknownLedgerEntriesFrame : TFrame
	{
	}
}
