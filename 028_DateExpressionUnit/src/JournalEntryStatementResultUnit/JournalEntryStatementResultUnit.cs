/*
 * Counts ledger entries across a sorted list of journal-entry statement result items, and supplies
 * comparison functions for ordering ledger entries that are shown one by one instead of as whole
 * journal entries. TJournalEntryStatementResult totals entries from each item.
 * TLedgerEntryInJournalEntryStatementResult pairs one ledger entry with the result item that owns
 * it. Its comparers chain tie-breakers: journal entry date, journal id, original id, entry id,
 * then position within the entry and unique id.
 */
namespace JournalEntryStatementResultUnit
{
using SortedObjectListUnit;
using JournalEntryStatementResultItemUnit;
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using JournalEntryTestUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using TaQueryMiscellaneousRoutinesUnit;
	[TUnitName("JournalEntryStatementResultUnit")]
	public partial class TJournalEntryStatementResult : TSortedObjectList
	{
		/// <summary>
		/// Adds up every ledger entry of each item's journal entry, shown or not, so an empty list
		/// gives 0. Each element must be a TJournalEntryStatementResultItem, or the as-cast yields
		/// null and the member access throws.
		/// </summary>
		public int AllLedgerEntriesCount()
		{
			int _;
			int I;
			_ = 0;
			for (I = 0; I < Count; I++)
			{
				_ = _ + ((this[I] as TJournalEntryStatementResultItem).JournalEntry.LedgerEntryList.Count);
			}
			return _;
		}

		/// <summary>
		/// Unlike AllLedgerEntriesCount, this counts only the ledger entries picked for display
		/// when whole journal entries are not shown. It works on any TJournalEntryResultList passed
		/// in, whose elements must still be TJournalEntryStatementResultItem.
		/// </summary>
		public static int LedgerEntriesToShowWhenNotWholeJournalEntriesShallBeShownCount(TJournalEntryResultList JournalEntryResultList)
		{
			int _;
			int I;
			_ = 0;
			for (I = 0; I < JournalEntryResultList.Count; I++)
			{
				_ = _ + ((JournalEntryResultList[I] as TJournalEntryStatementResultItem).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Count);
			}
			return _;
		}

		/// <summary>
		/// Forces the unit-level class constructor to run before this type is used, so unit
		/// initialization happens first.
		/// </summary>
		static TJournalEntryStatementResult()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementResultUnit.Units.JournalEntryStatementResultUnit).TypeHandle);
		}

		public TJournalEntryStatementResult() : base()
		{
		}

		/// <summary>
		/// The compare event decides the sort order that the base sorted list keeps.
		/// </summary>
		public TJournalEntryStatementResult(TCompareEvent Event) : base(Event)
		{
		}

	}
	
	[TUnitName("JournalEntryStatementResultUnit")]
	public partial class TLedgerEntryInJournalEntryStatementResult
	{
		/// <summary>
		/// The single ledger entry this wrapper stands for; both comparers read it and its
		/// ParentJournalEntry, so it must be set before sorting.
		/// </summary>
		public TTaLedgerEntry LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown;
		public TJournalEntryStatementResultItem JournalEntryStatementResultItemItBelongsTo;
		/// <summary>
		/// Selection flag; nothing shown here reads or writes it.
		/// </summary>
		public bool Chosen;
		/// <summary>
		/// Orders wrapped ledger entries by their parent journal entry first, so entries from the
		/// same journal entry stay together. Within one journal entry,
		/// OrderNumberWithinJournalEntry decides, and UniqueId is the last tie-breaker.
		/// </summary>
		public static int SortCompareSpecialLedgerEntryOrderByJournalEntryDateJournalEntryIdOrderNumberWithinJournalEntry(MetaClass Self, object AKey1, object AKey2)
		{
			int _;
			TLedgerEntryInJournalEntryStatementResult A1 = (TLedgerEntryInJournalEntryStatementResult) (AKey1);
			TLedgerEntryInJournalEntryStatementResult A2 = (TLedgerEntryInJournalEntryStatementResult) (AKey2);
			// Self is only passed through; neither comparer uses it.
			_ = SortCompareJournalEntryOrderByJournalEntryDateJournalIdJournalEntryId(Self, A1.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.ParentJournalEntry, A2.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.ParentJournalEntry);
			if (_ != 0)
			{
				return _;
			}
			_ = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(A1.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.OrderNumberWithinJournalEntry, A2.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.OrderNumberWithinJournalEntry);
			if (_ != 0)
			{
				return _;
			}
			// Two different ledger entries only compare equal here if their UniqueId values match
			// as well.
			_ = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(A1.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.UniqueId, A2.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.UniqueId);
			return _;
		}

		/// <summary>
		/// Each key is cast directly to TTaJournalEntry, so a key of another type throws. The first
		/// non-zero comparison is returned, checking date, then the parent journal's id, then the
		/// original id and the entry id.
		/// </summary>
		public static int SortCompareJournalEntryOrderByJournalEntryDateJournalIdJournalEntryId(MetaClass Self, object AKey1, object AKey2)
		{
			int _;
			TTaJournalEntry JournalEntry1 = (TTaJournalEntry) (AKey1);
			TTaJournalEntry JournalEntry2 = (TTaJournalEntry) (AKey2);
			_ = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
			if (_ != 0)
			{
				return _;
			}
			string JournalId1 = ((JournalEntry1).ParentJournal.JournalId);
			string JournalId2 = ((JournalEntry2).ParentJournal.JournalId);
			// Journal ids are compared as they are, without padding, using the user's locale.
			_ = SysUtils.CompareStr(JournalId1, JournalId2, TLocaleOptions.loUserLocale);
			if (_ != 0)
			{
				return _;
			}
			string JournalEntryOriginalId1 = ((JournalEntry1).JournalEntryOriginalId);
			string JournalEntryOriginalId2 = ((JournalEntry2).JournalEntryOriginalId);
			// A null id counts as length 0, so its padded form is spaces only.
			int JournalEntryOriginalId1Length = JournalEntryOriginalId1==null?0:JournalEntryOriginalId1.Length;
			int JournalEntryOriginalId2Length = JournalEntryOriginalId2==null?0:JournalEntryOriginalId2.Length;
			// When lengths differ, the shorter id is padded on the left with spaces to the longer
			// id's length, so the ids compare right-aligned. For example, "9" against "10" is
			// compared as " 9" against "10" rather than by first character.
			if (JournalEntryOriginalId1Length == JournalEntryOriginalId2Length)
			{
				_ = SysUtils.CompareStr(JournalEntryOriginalId1, JournalEntryOriginalId2, TLocaleOptions.loUserLocale);
			}
			else if (JournalEntryOriginalId1Length > JournalEntryOriginalId2Length)
			{
				_ = SysUtils.CompareStr(JournalEntryOriginalId1, Borland.Delphi.Units.System.StringOfChar(' ', JournalEntryOriginalId1Length - JournalEntryOriginalId2Length) + (JournalEntryOriginalId2), TLocaleOptions.loUserLocale);
			}
			else
			{
				_ = SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', JournalEntryOriginalId2Length - JournalEntryOriginalId1Length) + (JournalEntryOriginalId1), JournalEntryOriginalId2, TLocaleOptions.loUserLocale);
			}
			if (_ != 0)
			{
				return _;
			}
			// Reached only when date, journal id and padded original id all tie; the entry id is
			// padded in the same way as the original id.
			string JournalEntryId1 = ((JournalEntry1).JournalEntryId);
			string JournalEntryId2 = ((JournalEntry2).JournalEntryId);
			int JournalEntryId1Length = JournalEntryId1==null?0:JournalEntryId1.Length;
			int JournalEntryId2Length = JournalEntryId2==null?0:JournalEntryId2.Length;
			if (JournalEntryId1Length == JournalEntryId2Length)
			{
				_ = SysUtils.CompareStr(JournalEntryId1, JournalEntryId2, TLocaleOptions.loUserLocale);
			}
			else if (JournalEntryId1Length > JournalEntryId2Length)
			{
				_ = SysUtils.CompareStr(JournalEntryId1, Borland.Delphi.Units.System.StringOfChar(' ', JournalEntryId1Length - JournalEntryId2Length) + (JournalEntryId2), TLocaleOptions.loUserLocale);
			}
			else
			{
				_ = SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', JournalEntryId2Length - JournalEntryId1Length) + (JournalEntryId1), JournalEntryId2, TLocaleOptions.loUserLocale);
			}
			return _;
		}

		/// <summary>
		/// This member and the ones after it give the plain class TObject-style methods by passing
		/// each call straight to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TLedgerEntryInJournalEntryStatementResult()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementResultUnit.Units.JournalEntryStatementResultUnit).TypeHandle);
		}

		public TLedgerEntryInJournalEntryStatementResult()
		{
		}
	}
} 
