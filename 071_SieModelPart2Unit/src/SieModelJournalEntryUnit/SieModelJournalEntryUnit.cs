/*
 * Provides the typed list of journal entries and a set of static comparison functions that order
 * two journal entries by chains of keys. Each multi-key comparer casts both keys to TJournalEntry,
 * compares the first key, and consults the next key only while the result so far is 0, returning a
 * negative, zero or positive value. The string keys JournalEntryOriginalId and JournalEntryId are
 * compared right-aligned: the shorter one is prefixed with spaces to the longer one's length
 * before CompareStr runs with the user locale. Dates and the integer UniqueId2 are compared
 * through helpers of SieModelMiscellaneousRoutinesUnit.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using SieModelSortedListUnit;
using static Borland.Delphi.Units.System;

namespace SieModelJournalEntryUnit
{
    [TUnitNameAttribute("SieModelJournalEntryUnit")]
    public partial class TJournalEntryCollection : TSieModelSortedList
    {
        /// <summary>
        /// Reads the inherited slot and casts with as, so an item that is not a TJournalEntry comes
        /// back as null rather than throwing.
        /// </summary>
        internal TJournalEntry GetItem(int Index)
        {
            return base.get_Items(Index) as TJournalEntry;
        }

        /// <summary>
        /// Stores through the inherited setter; the entry is not checked here.
        /// </summary>
        internal void SetItem(int Index, TJournalEntry Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Forces the class constructor of the unit-level SieModelJournalEntryUnit class to run
        /// first, so whatever static setup that type does is complete before this list type is
        /// used.
        /// </summary>
        static TJournalEntryCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelJournalEntryUnit.Units.SieModelJournalEntryUnit).TypeHandle);
        }

        /// <summary>
        /// Typed indexer exposed under the name Items and hidden from design-time property browsers
        /// by Browsable(false).
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TJournalEntry this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }

    [TUnitNameAttribute("SieModelJournalEntryUnit")]
    public partial class TCompareJournalEntry
    {
        /// <summary>
        /// Orders entries by UniqueId2 alone. Both keys must be TJournalEntry instances: any other
        /// object becomes null through the as-cast, and the member access then throws
        /// NullReferenceException.
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntry(MetaClass Self, object AKey1, object AKey2)
        {
            int Result = default;
            TJournalEntry JournalEntry1 = default;
            TJournalEntry JournalEntry2 = default;
            JournalEntry1 = AKey1 as TJournalEntry;
            JournalEntry2 = AKey2 as TJournalEntry;
            Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareIntegers(JournalEntry1.UniqueId2, JournalEntry2.UniqueId2);
            return Result;
        }

        /// <summary>
        /// Orders by JournalEntryOriginalId only. When lengths differ, spaces are prefixed to the
        /// shorter id so both have equal length, which right-aligns them: "9" against "10" is
        /// compared as " 9" against "10", so digit-only ids follow numeric order as long as a space
        /// sorts before the digits.
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntryOrderByJournalEntryOriginalId(MetaClass Self, object AKey1, object AKey2)
        {
            int Result = default;
            int KeyLength1 = 0;
            int KeyLength2 = 0;
            TJournalEntry JournalEntry1 = default;
            TJournalEntry JournalEntry2 = default;
            JournalEntry1 = AKey1 as TJournalEntry;
            JournalEntry2 = AKey2 as TJournalEntry;
            // The ?. with ?? 0 gives a null id the length 0; in the padding branches a null id
            // then becomes padding only, because C# string concatenation treats null as empty.
            KeyLength1 = JournalEntry1.JournalEntryOriginalId?.Length ?? 0;
            KeyLength2 = JournalEntry2.JournalEntryOriginalId?.Length ?? 0;
            // Equal lengths need no padding, so the ids are compared as they stand.
            if (KeyLength1 == KeyLength2)
            {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                            JournalEntry2.JournalEntryOriginalId,
                            TLocaleOptions.loUserLocale);
                return Result;
            }
            // The second id is the shorter one and is padded by the difference; for example, "123"
            // against "45" compares "123" with " 45".
            if (KeyLength1 > KeyLength2)
            {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                            StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryOriginalId,
                            TLocaleOptions.loUserLocale);
                return Result;
            }
            else
            {
                // Mirror case: the first id is the shorter one and gets the padding.
                Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryOriginalId,
                            JournalEntry2.JournalEntryOriginalId,
                            TLocaleOptions.loUserLocale);
            }
            return Result;
        }

        /// <summary>
        /// Orders by JournalEntryOriginalId, right-aligned as in
        /// SortCompareJournalEntryOrderByJournalEntryOriginalId, and only on a tie by
        /// JournalEntryId, padded the same way. Entries equal on both keys return 0.
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntryOrderByJournalEntryId(MetaClass Self, object AKey1, object AKey2)
        {
            int Result = default;
            int KeyLength1 = 0;
            int KeyLength2 = 0;
            TJournalEntry JournalEntry1 = default;
            TJournalEntry JournalEntry2 = default;
            JournalEntry1 = AKey1 as TJournalEntry;
            JournalEntry2 = AKey2 as TJournalEntry;
            KeyLength1 = JournalEntry1.JournalEntryOriginalId?.Length ?? 0;
            KeyLength2 = JournalEntry2.JournalEntryOriginalId?.Length ?? 0;
            if (KeyLength1 == KeyLength2)
            {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                            JournalEntry2.JournalEntryOriginalId,
                            TLocaleOptions.loUserLocale);
            }
            else
            {
                if (KeyLength1 > KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                                StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
                else
                {
                    Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryOriginalId,
                                JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
            }
            // The original ids tie, so JournalEntryId decides, under the same length-equalising
            // rule.
            if (Result == 0)
            {
                KeyLength1 = JournalEntry1.JournalEntryId?.Length ?? 0;
                KeyLength2 = JournalEntry2.JournalEntryId?.Length ?? 0;
                if (KeyLength1 == KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId,
                                JournalEntry2.JournalEntryId,
                                TLocaleOptions.loUserLocale);
                    return Result;
                }
                if (KeyLength1 > KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId,
                                StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryId,
                                TLocaleOptions.loUserLocale);
                    return Result;
                }
                else
                {
                    Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryId,
                                JournalEntry2.JournalEntryId,
                                TLocaleOptions.loUserLocale);
                }
            }
            return Result;
        }

        /// <summary>
        /// Yields exactly the order of SortCompareJournalEntryOrderByJournalEntryId by delegating
        /// to it with Self and both keys unchanged.
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntryOrderByJournalEntryOriginalIdJournalEntryId(MetaClass Self, object AKey1, object AKey2)
        {
            return SortCompareJournalEntryOrderByJournalEntryId(Self, AKey1, AKey2);
        }

        /// <summary>
        /// Orders by JournalEntryOriginalId (right-aligned), then JournalEntryDate, then
        /// JournalEntryRegisteredDate, then UniqueId2. Each later key is consulted only when all
        /// earlier ones tie, so 0 comes back only if UniqueId2 also matches.
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntryOrderByJournalEntryOriginalIdJournalEntryDateEtc(MetaClass Self, object AKey1, object AKey2)
        {
            int Result = default;
            int KeyLength1 = 0;
            int KeyLength2 = 0;
            TJournalEntry JournalEntry1 = default;
            TJournalEntry JournalEntry2 = default;
            JournalEntry1 = AKey1 as TJournalEntry;
            JournalEntry2 = AKey2 as TJournalEntry;
            KeyLength1 = JournalEntry1.JournalEntryOriginalId?.Length ?? 0;
            KeyLength2 = JournalEntry2.JournalEntryOriginalId?.Length ?? 0;
            if (KeyLength1 == KeyLength2)
            {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                            JournalEntry2.JournalEntryOriginalId,
                            TLocaleOptions.loUserLocale);
            }
            else
            {
                if (KeyLength1 > KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                                StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
                else
                {
                    Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryOriginalId,
                                JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
            }
            // The ids are equal: the entry date decides, then the registration date, with
            // UniqueId2 as the last tie-breaker.
            if (Result == 0)
            {
                Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
                if (Result == 0)
                {
                    Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareDates(
                                JournalEntry1.JournalEntryRegisteredDate, JournalEntry2.JournalEntryRegisteredDate);
                    if (Result == 0)
                    {
                        Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareIntegers(
                                    JournalEntry1.UniqueId2, JournalEntry2.UniqueId2);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Orders by JournalEntryOriginalId, then JournalEntryId, both right-aligned by space
        /// padding, then JournalEntryDate, then JournalEntryRegisteredDate. UniqueId2 is not
        /// consulted, so entries that match on all four keys compare as 0.
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntryOrderByJournalEntryIdJournalEntryDateEtc(MetaClass Self, object AKey1, object AKey2)
        {
            int Result = default;
            int KeyLength1 = 0;
            int KeyLength2 = 0;
            TJournalEntry JournalEntry1 = default;
            TJournalEntry JournalEntry2 = default;
            JournalEntry1 = AKey1 as TJournalEntry;
            JournalEntry2 = AKey2 as TJournalEntry;
            KeyLength1 = JournalEntry1.JournalEntryOriginalId?.Length ?? 0;
            KeyLength2 = JournalEntry2.JournalEntryOriginalId?.Length ?? 0;
            if (KeyLength1 == KeyLength2)
            {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                            JournalEntry2.JournalEntryOriginalId,
                            TLocaleOptions.loUserLocale);
            }
            else
            {
                if (KeyLength1 > KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                                StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
                else
                {
                    Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryOriginalId,
                                JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
            }
            // The original ids tie: JournalEntryId is compared the same padded way before the
            // dates are reached.
            if (Result == 0)
            {
                KeyLength1 = JournalEntry1.JournalEntryId?.Length ?? 0;
                KeyLength2 = JournalEntry2.JournalEntryId?.Length ?? 0;
                if (KeyLength1 == KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId,
                                JournalEntry2.JournalEntryId,
                                TLocaleOptions.loUserLocale);
                }
                else
                {
                    if (KeyLength1 > KeyLength2)
                    {
                        Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId,
                                    StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryId,
                                    TLocaleOptions.loUserLocale);
                    }
                    else
                    {
                        Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryId,
                                    JournalEntry2.JournalEntryId,
                                    TLocaleOptions.loUserLocale);
                    }
                }
                // Both ids tie: the entry date and then the registration date decide.
                if (Result == 0)
                {
                    Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
                    if (Result == 0)
                    {
                        Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryRegisteredDate, JournalEntry2.JournalEntryRegisteredDate);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Orders chiefly by JournalEntryDate; within one date, by JournalEntryOriginalId and then
        /// by JournalEntryId, both right-aligned by space padding. For example, two entries of the
        /// same date with original ids "8" and "12" are ordered by comparing " 8" with "12".
        /// </summary>
        [TMethod(4u)]
        public static int SortCompareJournalEntryOrderByJournalEntryDateJournalEntryId(MetaClass Self, object AKey1, object AKey2)
        {
            int Result = default;
            int KeyLength1 = 0;
            int KeyLength2 = 0;
            TJournalEntry JournalEntry1 = default;
            TJournalEntry JournalEntry2 = default;
            JournalEntry1 = AKey1 as TJournalEntry;
            JournalEntry2 = AKey2 as TJournalEntry;
            Result = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
            // Same date: the padded id comparisons follow.
            if (Result == 0)
            {
                KeyLength1 = JournalEntry1.JournalEntryOriginalId?.Length ?? 0;
                KeyLength2 = JournalEntry2.JournalEntryOriginalId?.Length ?? 0;
                if (KeyLength1 == KeyLength2)
                {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                                JournalEntry2.JournalEntryOriginalId,
                                TLocaleOptions.loUserLocale);
                }
                else
                {
                    if (KeyLength1 > KeyLength2)
                    {
                        Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId,
                                    StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryOriginalId,
                                    TLocaleOptions.loUserLocale);
                    }
                    else
                    {
                        Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryOriginalId,
                                    JournalEntry2.JournalEntryOriginalId,
                                    TLocaleOptions.loUserLocale);
                    }
                }
                // Same date and same original id: JournalEntryId decides, and entries equal on all
                // three keys return 0.
                if (Result == 0)
                {
                    KeyLength1 = JournalEntry1.JournalEntryId?.Length ?? 0;
                    KeyLength2 = JournalEntry2.JournalEntryId?.Length ?? 0;
                    if (KeyLength1 == KeyLength2)
                    {
                        Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId,
                                    JournalEntry2.JournalEntryId,
                                    TLocaleOptions.loUserLocale);
                    }
                    else
                    {
                        if (KeyLength1 > KeyLength2)
                        {
                            Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId,
                                        StringOfChar(' ', checked(KeyLength1 - KeyLength2)) + JournalEntry2.JournalEntryId,
                                        TLocaleOptions.loUserLocale);
                        }
                        else
                        {
                            Result = SysUtils.CompareStr(StringOfChar(' ', checked(KeyLength2 - KeyLength1)) + JournalEntry1.JournalEntryId,
                                        JournalEntry2.JournalEntryId,
                                        TLocaleOptions.loUserLocale);
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Like TJournalEntryCollection, runs the unit-level class constructor before any comparer
        /// here is first used.
        /// </summary>
        static TCompareJournalEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelJournalEntryUnit.Units.SieModelJournalEntryUnit).TypeHandle);
        }
    }
}
