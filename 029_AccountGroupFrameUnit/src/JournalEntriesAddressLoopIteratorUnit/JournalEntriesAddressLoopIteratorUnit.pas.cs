/*
 * Steps one at a time through journals, journal entries or ledger entries from an export source
 * for a loop driven through ILoopIterator, and checks that such loops are nested in a permitted
 * way. The constructor reads the loop kind from the loop address and fetches the first item, so
 * Eol is meaningful at once. Next advances, and UpdateAddress writes the current item into an
 * address object. A TLedgerSum passed in by the caller is shared state: it is reset at each
 * journal entry and added to at each ledger entry.
 */
using System;

namespace JournalEntriesAddressLoopIteratorUnit
{
	using Borland.Delphi.System;

	using Borland.Vcl;

	using AccountsManagerInterfaceUnit;

	using DataProviderTypesUnit;

	using LoopIteratorStackUnit;




	using LoopIteratorInterfaceUnit;


	using IxreVo;







	using AccountsManagerUnit;

	using JournalEntriesAddressUnit;
	using CyveviaExprEvalUnit;

	using JournalEntriesAddressFactoryUnit;






	public partial class TJournalEntriesAddressLoopIterator : ILoopIterator
	{
		/// <summary>
		/// One bit per address kind, found by shifting 1 by the kind's numeric value. A set of
		/// kinds allowed as enclosing loops can then be held in one value, with bits cleared as
		/// they are seen.
		/// </summary>
		[Flags]
		private enum TLoopKinds
		{
			kLoopNestingNone = 0,
			kLoopJournal = 1 << (int)TJournalEntriesAddress.TKind.kLoopJournal,
			kLoopJournalEntry = 1 << (int)TJournalEntriesAddress.TKind.kLoopJournalEntry,
			kLoopLedgerEntry = 1 << (int)TJournalEntriesAddress.TKind.kLoopLedgerEntry
		}

		internal bool Eol()
		{
			return FEOL;
		}

		bool ILoopIterator.Eol()
		{
			return Eol();
		}

		/// <summary>
		/// Advances by asking the export source for the next item of this loop's kind, and a null
		/// result marks the end. A kind outside the three cases leaves everything unchanged.
		/// </summary>
		internal void Next()
		{
			switch (FLoopKind)
			{
				case TJournalEntriesAddress.TKind.kLoopJournal:
					FJournal = FLedgerEntries.GetNextJournal();
					FEOL = (FJournal == null);
					break;
				case TJournalEntriesAddress.TKind.kLoopJournalEntry:
					FJournalEntry = FLedgerEntries.GetNextJournalEntry();
					// Totals restart for each journal entry, so an inner ledger-entry loop sharing
					// this sum object adds up per entry.
					FLedgerSum.Clear();
					FEOL = (FJournalEntry == null);
					break;
				case TJournalEntriesAddress.TKind.kLoopLedgerEntry:
					FLedgerEntry = FLedgerEntries.GetNextLedgerEntry();
					FEOL = (FLedgerEntry == null);
					if (FLedgerEntry != null)
					{
						// Negative amounts count as debits and are added as positive values, while
						// zero and positive amounts go to credits. For example, amounts -50 and 30
						// give DebitSum 50, CreditSum 30 and LedgerCount 2.
						if (FLedgerEntry.GetAmount() < 0)
						{
							FLedgerSum.DebitSum = FLedgerSum.DebitSum - FLedgerEntry.GetAmount();
						}
						else
						{
							FLedgerSum.CreditSum = FLedgerSum.CreditSum + FLedgerEntry.GetAmount();
						}


						FLedgerSum.LedgerCount++;
					}

					break;
			}

		}

		void ILoopIterator.Next()
		{
			Next();
		}

		internal void SetIteratorFilter(TCyveviaExprEval FilterExprEval)
		{
		}

		void ILoopIterator.SetIteratorFilter(TCyveviaExprEval FilterExprEval)
		{
			SetIteratorFilter(FilterExprEval);
		}

		internal void SetIteratorSorting(TCyveviaExprEval SortExprEval, TDataProviderSortOrder SortOrder)
		{
		}

		void ILoopIterator.SetIteratorSorting(TCyveviaExprEval SortExprEval, TDataProviderSortOrder SortOrder)
		{
			SetIteratorSorting(SortExprEval, SortOrder);
		}

		internal void UpdateAddress(ICyveviaAddress Address)
		{
			TJournalEntriesAddress JEAddress = null;
			// The address object must be a TJournalEntriesAddress or the cast throws
			// InvalidCastException. Only the field matching this loop's kind is set.
			JEAddress = (TJournalEntriesAddress)(Address.GetAsObject());
			switch (FLoopKind)
			{
				case TJournalEntriesAddress.TKind.kLoopJournal:
					JEAddress.Journal = FJournal;
					break;
				case TJournalEntriesAddress.TKind.kLoopJournalEntry:
					JEAddress.JournalEntry = FJournalEntry;
					break;
				case TJournalEntriesAddress.TKind.kLoopLedgerEntry:
					JEAddress.LedgerEntry = FLedgerEntry;
					break;
			}

		}

		void ILoopIterator.UpdateAddress(ICyveviaAddress Address)
		{
			UpdateAddress(Address);
		}

		internal ICyveviaAddress LoopAddress
		{
			get { return FLoopAddress; }
		}

		internal string ProviderId
		{
			get { return FLoopAddress.ProviderId; }
		}

		public TJournalEntriesAddressLoopIterator(IExportLedgerEntries aLedgerEntries, ICyveviaAddress aLoopAddress, TLedgerSum aLedgerSum)
		{
			FLedgerEntries = aLedgerEntries;
			FLoopAddress = aLoopAddress;
			FLoopKind = ((TJournalEntriesAddress)FLoopAddress.GetAsObject()).Kind;
			FLedgerSum = aLedgerSum;
			// Fetching the first item here makes Eol valid straight after construction, and an
			// empty source yields Eol true at once.
			Next();
		}

		/// <summary>
		/// Throws if the enclosing loops on the stack do not fit the new loop's kind. A journal
		/// loop may sit inside no loop from this factory, a journal-entry loop only inside a
		/// journal loop, and a ledger-entry loop inside a journal and/or journal-entry loop. Any
		/// other kind is rejected outright.
		/// </summary>
		public static void ValidatePrevIterators(TLoopIteratorStack PrevLoopIterators, ICyveviaAddress aLoopAddress)
		{
			switch (((TJournalEntriesAddress)(aLoopAddress.GetAsObject())).Kind)
			{
				case TJournalEntriesAddress.TKind.kLoopJournal:
					{
						if (!(ValidateLoopNesting(PrevLoopIterators, TLoopKinds.kLoopNestingNone)))
						{
							throw new Exception("TJournalEntriesDataProviderItem.ValidatePrevIterators: Invalid use of loop(1).");
						}

						break;
					}
				case TJournalEntriesAddress.TKind.kLoopJournalEntry:
					{
						if (!(ValidateLoopNesting(PrevLoopIterators, TLoopKinds.kLoopJournal)))
						{
							throw new Exception("TJournalEntriesDataProviderItem.ValidatePrevIterators: Invalid use of loop(2).");
						}

						break;
					}
				case TJournalEntriesAddress.TKind.kLoopLedgerEntry:
					{
						if (!(ValidateLoopNesting(PrevLoopIterators, TLoopKinds.kLoopJournal | TLoopKinds.kLoopJournalEntry)))
						{
							throw new Exception("TJournalEntriesDataProviderItem.ValidatePrevIterators: Invalid use of loop(3).");
						}

						break;
					}
				default:
					{
						throw new Exception("TJournalEntriesDataProviderItem.ValidatePrevIterators: Invalid use of loop(4).");
					}
			}

		}

		/// <summary>
		/// Returns false as soon as a previous iterator from the same address factory has a kind
		/// not in AllowedKinds. Each allowed kind is removed after its first match, so it may
		/// appear at most once, and it need not be present at all. Iterators from other factories
		/// are ignored. For example, two journal loops checked against journal|journal-entry fail
		/// at the second.
		/// </summary>
		private static bool ValidateLoopNesting(TLoopIteratorStack PrevLoopIterators, TLoopKinds AllowedKinds)
		{
			bool Result = true;
			for (int i = 0; i < PrevLoopIterators.Count; i++)
			{
				ICyveviaAddress PrevAddress = PrevLoopIterators[i].LoopAddress;
				if (PrevAddress.FactoryId == TJournalEntriesAddressFactory.FactoryId())
				{
					// Builds the kind's bit the same way the TLoopKinds values are built, so the
					// two can be compared.
					TLoopKinds Kind = (TLoopKinds)(1 << (int)((TJournalEntriesAddress)PrevAddress.GetAsObject()).Kind);
					if ((AllowedKinds & Kind) != 0)
					{
						AllowedKinds &= ~Kind;
					}
					else
					{
						Result = false;
						break;
					}
				}
			}

			return Result;
		}


		public partial class TLedgerSum
		{
			public void Clear()
			{
				DebitSum = 0.0m;
				CreditSum = 0.0m;
				LedgerCount = 0;
			}

			public TLedgerSum()
			{
			}
		}
	}
}
