/*
 * Holds the stored state of one balance, either a whole financial year or one period of it, with
 * read-only properties over a few of its fields.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace AMBalanceUnit
{
	public partial class TBalance
	{
		internal int FAccountUniqueId;
		internal TBalanceKind FKind;
		internal int FUniqueId;
		internal Currency FOpening;
		internal Currency FLedgerEntriesDebit;
		internal Currency FLedgerEntriesCredit;
		internal Currency FUnknownLedgerEntries;
		/// <summary>
		/// The FDB fields copy the amounts as last stored; comparing them with the working fields
		/// gives the deltas that are pushed to other balances.
		/// </summary>
		internal Currency FDBOpening;
		internal Currency FDBLedgerEntriesDebit;
		internal Currency FDBLedgerEntriesCredit;
		internal Currency FDBUnknownLedgerEntries;
		internal int FFinancialYearUniqueId;
		internal int FPeriodUniqueId;
		internal Currency FOpeningQuantity;
		internal Currency FClosingQuantity;

		internal IInterfaceList FPeriodList;
		internal int FNumberOfPeriods;
		internal int FOrderNumberInFinancialYear;


		[Browsable(false)]
		public int AccountUniqueId
		{
			get
			{
				return FAccountUniqueId;
			}
		}

		[Browsable(false)]
		public TBalanceKind Kind
		{
			get
			{
				return FKind;
			}
		}

		[Browsable(false)]
		public Currency DBClosing
		{
			get
			{
				return GetDBClosing();
			}
		}
	}
}
