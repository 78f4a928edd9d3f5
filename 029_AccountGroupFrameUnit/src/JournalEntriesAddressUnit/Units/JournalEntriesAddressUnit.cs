/*
 * Holds the ordered list of address kind names for journal entries. The names cover loops over
 * journals, journal entries and ledger entries, and their id, date, text, sum, amount, account and
 * accounting object fields. The array is filled first, and the dependencies are initialized after
 * it.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace JournalEntriesAddressUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class JournalEntriesAddressUnit
	{
		static JournalEntriesAddressUnit()
		{
			// Filled before any dependency runs, so the array is already set when the factory unit
			// initialized below registers its factory.
			JournalEntriesAddressKindArr = new string[] {
				"LoopJournal",
				"LoopJournalEntry",
				"LoopLedgerEntry",
				"JournalId",
				"JournalEntryId",
				"JournalIdAndJournalEntryId",
				"JournalEntryDate",
				"JournalEntryText",
				"LedgerEntryDebitSum",
				"LedgerEntryCreditSum",
				"LedgerEntryAccountId",
				"LedgerEntryText",
				"LedgerEntryAmount",
				"LedgerEntryDebit",
				"LedgerEntryCredit",
				"LedgerEntryAccountingObjectId",
				"LedgerEntryAccountingObjectName"
			};
			// Dependencies
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NorteRen.Units.NorteRen).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesAddressFactoryUnit.Units.JournalEntriesAddressFactoryUnit).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
		
		#region Constants defined in this file
		/// <summary>
		/// Holds seventeen names indexed from zero. For example, index 0 is LoopJournal and index
		/// 16 is LedgerEntryAccountingObjectName.
		/// </summary>
		public static readonly string[] JournalEntriesAddressKindArr;
		#endregion
	}
}
