/*
 * Stores journal entry lines (date, journal id, entry ids, order number and amount) for accounts.
 * Each account's lines are kept in a sorted list ordered by date, journal id, original entry id,
 * entry id and then order number. An account list sorted by account id maps each id to its list of
 * lines. Disposing a group frees the line list it holds, so the group owns that list once it is
 * added.
 */
#pragma warning disable 1591

namespace TestUnit {
	using static Borland.Delphi.Units.System;
	using SortedObjectListUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using static TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit;

	[TUnitName("TestUnit")]
	public partial class TAccountDateAndAmount {
	internal TRelativePeriod FRelativePeriod;
	internal TDateTime FJournalEntryDate;
	internal String FJournalId;
	internal String FJournalEntryId;
	internal String FJournalEntryOriginalId;
	internal Int32 FOrderNumberWithinJournalEntry;
	internal Currency FAmount;
		public TAccountDateAndAmount(TDateTime JournalEntryDate, String JournalId, String JournalEntryId, String JournalEntryOriginalId, Int32 OrderNumberWithinJournalEntry, Currency Amount) {
			// Every new line starts as rpBefore, and callers change it later through
			// RelativePeriod.
			FRelativePeriod = TRelativePeriod.rpBefore;
			FJournalEntryDate = JournalEntryDate;
			FJournalId = JournalId;
			FJournalEntryId = JournalEntryId;
			FJournalEntryOriginalId = JournalEntryOriginalId;
			FOrderNumberWithinJournalEntry = OrderNumberWithinJournalEntry;
			FAmount = Amount;
		}

		[Browsable(false)]
		public TRelativePeriod RelativePeriod { get => FRelativePeriod; set => FRelativePeriod = value; }
		[Browsable(false)]
		public TDateTime JournalEntryDate { get => FJournalEntryDate; set => FJournalEntryDate = value; }
		[Browsable(false)]
		public String JournalId { get => FJournalId; set => FJournalId = value; }
		[Browsable(false)]
		public String JournalEntryId { get => FJournalEntryId; set => FJournalEntryId = value; }
		[Browsable(false)]
		public String JournalEntryOriginalId { get => FJournalEntryOriginalId; set => FJournalEntryOriginalId = value; }
		[Browsable(false)]
		public Int32 OrderNumberWithinJournalEntry { get => FOrderNumberWithinJournalEntry; set => FOrderNumberWithinJournalEntry = value; }
		[Browsable(false)]
		public Currency Amount { get => FAmount; set => FAmount = value; }
		public void Free() {
			TObjectHelper.Free(this);
		}
	}

	[TUnitName("TestUnit")]
	public class TAccountDateAndAmountList : IDisposable {
	/// <summary>
	/// Built with the comparer below, so Add inserts each line at its sorted place rather than
	/// appending it.
	/// </summary>
	internal TSortedObjectList FList;
	protected internal Boolean Disposed_;
		
		/// <summary>
		/// Returns null if the stored item is not a TAccountDateAndAmount, because of the "as"
		/// cast.
		/// </summary>
		internal TAccountDateAndAmount GetData(Int32 I) {
			return FList.get_Items(I) as TAccountDateAndAmount;
		}
		
		internal Int32 GetCount() {
			return FList.Count;
		}

		public TAccountDateAndAmountList() {
			FList = new TSortedObjectList(SortCompareLedgerEntryOrderByJournalEntryDateJournalEntryIdOrderNumberWithinJournalEntry);
		}

		public virtual void Dispose() {
			
			// The Disposed_ flag makes a second Dispose call do nothing, so FList is freed only
			// once.
			if (!Disposed_) {
				FList.Free();
				Disposed_ = true;
			};
		}

		public void Add(TDateTime JournalEntryDate, String JournalId, String JournalEntryId, String JournalEntryOriginId, Int32 OrderNumberWithinJournalEntry, Currency Amount) {
			FList.Add(new TAccountDateAndAmount(JournalEntryDate, JournalId, JournalEntryId, JournalEntryOriginId, OrderNumberWithinJournalEntry, Amount));
		}
		
		[Browsable(false)]
		public Int32 Count { get => GetCount(); }
		
		[IndexerName("Data")]
		[Browsable(false)]
		public TAccountDateAndAmount this[Int32 I] { get => GetData(I); }

		/// <summary>
		/// Compares by date, then journal id, then original entry id, then entry id, and goes to
		/// the next key only when the current keys are equal; it returns negative, zero or
		/// positive.
		/// </summary>
		public Int32 SortCompareJournalEntryOrderByJournalEntryDateJournalIdJournalEntryId(Object AKey1, Object AKey2) {
			var Result = default(Int32);
			TAccountDateAndAmount TempKey1 = (TAccountDateAndAmount)AKey1;
			TAccountDateAndAmount TempKey2 = (TAccountDateAndAmount)AKey2;
			Result = CompareDates(TempKey1.JournalEntryDate, TempKey2.JournalEntryDate);
			if (Result == 0) {
				Result = SysUtils.CompareStr(TempKey1.JournalId, TempKey2.JournalId, TLocaleOptions.loUserLocale);
				if (Result == 0) {
					var Length1 = default(Int32);
					var Length2 = default(Int32);
					// A null id counts as length 0, so padding it gives a string made only of
					// spaces.
					if (TempKey1.JournalEntryOriginalId == null) Length1 = 0;
					else Length1 = TempKey1.JournalEntryOriginalId.Length;
					if (TempKey2.JournalEntryOriginalId == null) Length2 = 0;
					else Length2 = TempKey2.JournalEntryOriginalId.Length;
					// The shorter id is padded on the left with spaces to the longer one's length.
					// For example, "9" against "10" compares " 9" with "10", so digit ids of
					// different lengths sort by their numeric value rather than character by
					// character.
					if (Length1 == Length2) Result = SysUtils.CompareStr(TempKey1.JournalEntryOriginalId, TempKey2.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
					else if (Length1 > Length2) Result = SysUtils.CompareStr(TempKey1.JournalEntryOriginalId, string.Concat(StringOfChar(' ', Length1 - Length2), TempKey2.JournalEntryOriginalId), TLocaleOptions.loUserLocale);
					else Result = SysUtils.CompareStr(string.Concat(StringOfChar(' ', Length2 - Length1), TempKey1.JournalEntryOriginalId), TempKey2.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
					// The entry id is compared only when date, journal and original id all tie,
					// using the same left-padding rule.
					if (Result == 0) {
						if (TempKey1.JournalEntryId == null) Length1 = 0;
						else Length1 = TempKey1.JournalEntryId.Length;
						if (TempKey2.JournalEntryId == null) Length2 = 0;
						else Length2 = TempKey2.JournalEntryId.Length;
						if (Length1 == Length2) Result = SysUtils.CompareStr(TempKey1.JournalEntryId, TempKey2.JournalEntryId, TLocaleOptions.loUserLocale);
						else if (Length1 > Length2) Result = SysUtils.CompareStr(TempKey1.JournalEntryId, string.Concat(StringOfChar(' ', Length1 - Length2), TempKey2.JournalEntryId), TLocaleOptions.loUserLocale);
						else Result = SysUtils.CompareStr(string.Concat(StringOfChar(' ', Length2 - Length1), TempKey1.JournalEntryId), TempKey2.JournalEntryId, TLocaleOptions.loUserLocale);
					};
				};
			};
			return Result;
		}
		
		/// <summary>
		/// Adds the order number as the last key, so lines within one journal entry keep their
		/// position order. The list is built with this comparer.
		/// </summary>
		public Int32 SortCompareLedgerEntryOrderByJournalEntryDateJournalEntryIdOrderNumberWithinJournalEntry(Object AKey1, Object AKey2) {
			var Result = default(Int32);
			TAccountDateAndAmount TempKey1 = (TAccountDateAndAmount)AKey1;
			TAccountDateAndAmount TempKey2 = (TAccountDateAndAmount)AKey2;
			Result = SortCompareJournalEntryOrderByJournalEntryDateJournalIdJournalEntryId(TempKey1, TempKey2);
			// Reached only when every journal entry key is equal, so the order number breaks the
			// tie.
			if (Result == 0) Result = CompareIntegers(TempKey1.OrderNumberWithinJournalEntry, TempKey2.OrderNumberWithinJournalEntry);
			return Result;
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
	}

	[TUnitName("TestUnit")]
	public class TAccountGroup : IDisposable {
	internal Int32 FAccountUniqueId;
	internal TAccountDateAndAmountList FAccountDateAndAmountList;
	protected internal Boolean Disposed_;
		/// <summary>
		/// The group stores the list reference as given, and Dispose frees it, so the caller must
		/// not free that list separately.
		/// </summary>
		public TAccountGroup(Int32 AccountUniqueId, TAccountDateAndAmountList AccountDateAndAmountList) {
			FAccountUniqueId = AccountUniqueId;
			FAccountDateAndAmountList = AccountDateAndAmountList;
		}

		public virtual void Dispose() {
			
			if (!Disposed_) {
				FAccountDateAndAmountList.Free();
				Disposed_ = true;
			};
		}

		[Browsable(false)]
		public Int32 AccountUniqueId { get => FAccountUniqueId; set => FAccountUniqueId = value; }
		[Browsable(false)]
		public TAccountDateAndAmountList AccountDateAndAmountList { get => FAccountDateAndAmountList; }
		public void Free() {
			TObjectHelper.Free(this);
		}
	}

	[TUnitName("TestUnit")]
	public class TAccountList : IDisposable {
	internal TSortedObjectList FList;
	/// <summary>
	/// A reusable search key; only its account id is overwritten before each lookup, and its list
	/// stays null.
	/// </summary>
	internal TAccountGroup FFindObj;
	protected internal Boolean Disposed_;
		
		/// <summary>
		/// Orders groups by ascending account id; comparing the ids instead of subtracting them
		/// keeps the sign correct even for ids far apart.
		/// </summary>
		internal Int32 SortOnAccountId(Object Obj1, Object Obj2) {
			var Result = default(Int32);
			if ((Obj1 as TAccountGroup).AccountUniqueId < (Obj2 as TAccountGroup).AccountUniqueId) Result = -1;
			else if ((Obj1 as TAccountGroup).AccountUniqueId > (Obj2 as TAccountGroup).AccountUniqueId) Result = 1;
			else Result = 0;
			return Result;
		}

		public TAccountList() {
			FList = new TSortedObjectList(SortOnAccountId);
			FFindObj = new TAccountGroup(0, default);
		}

		public virtual void Dispose() {
			
			if (!Disposed_) {
				FList.Free();
				Disposed_ = true;
			};
		}

		/// <summary>
		/// Inserts a new group at its sorted place; this method does not check for an existing
		/// group with the same id.
		/// </summary>
		public void Add(Int32 AccountUniqueId, TAccountDateAndAmountList AccountDateAndAmountList) {
			FList.Add(new TAccountGroup(AccountUniqueId, AccountDateAndAmountList));
		}
		
		/// <summary>
		/// Looks up an account's line list by id, and returns null when no group with that id is
		/// stored.
		/// </summary>
		public TAccountDateAndAmountList GetDateAndAmountList(Int32 AccountUniqueId) {
			var Result = default(TAccountDateAndAmountList);
			var Inx = default(Int32);
			// The shared key object is given the wanted id, because the list's comparer reads only
			// AccountUniqueId.
			FFindObj.FAccountUniqueId = AccountUniqueId;
			// Search reports whether a match exists and, on success, sets Inx to its position,
			// which is then read back.
			if (FList.Search(FFindObj, ref Inx)) {
				Result = (FList.get_Items(Inx) as TAccountGroup).FAccountDateAndAmountList;
			}
			else Result = default;
			return Result;
		}
	}
}
#pragma warning restore 1591
