namespace UnknownLedgerEntriesViewUnit
{
	using Borland.Vcl;

	using UnknownLedgerEntriesFrameUnit;


	using AccountsManagerUnit;




	using AccountsManagerInterfaceUnit;





	using DataProviderTypesUnit;
	/// <summary>
	/// Declares TUnknownLedgerEntriesViewer, a panel control deriving from TCustomPanel, without
	/// members.
	/// </summary>
	public class TUnknownLedgerEntriesViewer : TCustomPanel
	{
	}
}
