/*
 * Holds one ledger row of a journal entry: an account id, its text and a Currency amount.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

//I000007606
//I000025140 TypeCodeId -> TypeCode
namespace JournalEntryFormMainFrameUnit
{
	[StructLayout(LayoutKind.Auto), Borland.Delphi.TUnitName("JournalEntryFormMainFrameUnit")]
	public struct TLedgerRowData
	{
		public string Accountid;
		public string Text;
		public Borland.Delphi.Currency Amount;
	}
}
