/*
 * Holds the interval infos of the rows and answers, for each account id, which intervals the
 * account belongs to. FindIntervals collects the exact intervals that contain the id, and
 * FindGroupInterval collects the group intervals with the longest matching IdLength. The public
 * methods try the exact intervals first and fall back to group intervals only when none match.
 * Both finders return a fresh TList or null, which each caller frees after use without freeing the
 * intervals it holds.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using AccountIntervalUnit;
using Borland.Vcl;
using RowAccountUnit;
using CustomDataRows;
using AccountsManagerInterfaceUnit;
using MainAccountListUnit;
using AccountRowManagerTypes;

namespace AccountRowIntervalUnit
{
    [TUnitName("AccountRowIntervalUnit")]
    public class TAllIntervals : TList
    {
        /// <summary>
        /// Casts the raw list item, so an item of another type yields null rather than an
        /// exception.
        /// </summary>
        internal TCustomIntervalInfo GetIntervalInfo(int Index)
        {
            {
                object __tempVar2 = base[Index];
                return (__tempVar2 as TCustomIntervalInfo);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when no exact interval contains the id, so callers test
        /// for null before falling back to group intervals. Items that are not TIntervalInfo are
        /// skipped.
        /// </summary>
        internal TList FindIntervals([In] String aAccountId)
        {
            int I, StopIndex;
            TIntervalInfo IntervalInfo;
            TList Result = null;
            StopIndex = Count - 1;
            I = 0;
            if (StopIndex >= I)
            {
                StopIndex++;
                do
                {
                    {
                        if (this[I] is TIntervalInfo)
                        {
                            IntervalInfo = ((TIntervalInfo)(object)(this[I]));
                            if (IntervalInfo.ContainsAccount(aAccountId))
                            {
                                if (Result==null) Result = new TList();
                                Result.Add((IntervalInfo));
                            }
                        }
                        I++;
                    }
                } while (I != StopIndex);
            }
            return Result;
        }

        /// <summary>
        /// Keeps only the most specific group intervals. For matching IdLengths 2, 4 and 4 in that
        /// order, the 2 is added, then cleared when the first 4 raises FMaxLength, and the result
        /// ends with both length-4 intervals.
        /// </summary>
        internal TList FindGroupInterval([In] String aAccountId)
        {
            int I, StopIndex;
            TGroupIntervalInfo IntervalInfo;
            TList Result = null;
            int FMaxLength = 0;
            StopIndex = Count - 1;
            I = 0;
            if (StopIndex >= I)
            {
                StopIndex++;
                do
                {
                    {
                        if (this[I] is TGroupIntervalInfo)
                        {
                            IntervalInfo = ((TGroupIntervalInfo)(object)(this[I]));
                            if (IntervalInfo.ContainsAccount(aAccountId))
                            {
                                if (Result==null) Result = new TList();
                                if (IntervalInfo.IdLength > FMaxLength)
                                {
                                    Result.Clear();
                                    FMaxLength = IntervalInfo.IdLength;
                                }
                                if (IntervalInfo.IdLength == FMaxLength)
                                    Result.Add((IntervalInfo));
                            }
                        }
                        I++;
                    }
                } while (I != StopIndex);
            }
            return Result;
        }

        [System.Runtime.CompilerServices.IndexerName("Intervals")]
        [Browsable(false)]
        public TCustomIntervalInfo this[int Index] { get { return GetIntervalInfo(Index); }}

        /// <summary>
        /// Exact intervals take priority, and group intervals are consulted only when no exact
        /// interval contains the account.
        /// </summary>
        public void AddAccountToInterval(TRowAccount aAccount)
        {
            Borland.Vcl.TList Intervals;
            int I, StopIndex;
            Intervals = FindIntervals(aAccount.AccountId);
            if (Intervals == null)
                Intervals = FindGroupInterval(aAccount.AccountId);
            if (Intervals != null)
            {
                StopIndex = Intervals.Count - 1;
                I = 0;
                if (StopIndex >= I)
                {
                    StopIndex++;
                    do
                    {
                        {
                            // A row's data row is told ccChildAdded only when the account list's
                            // Add returns true, so a refused add raises no notification.
                            if (TCustomRowIntervalInfo.Accounts(Intervals[I] as TCustomIntervalInfo).Add(aAccount))
                            {
                                TCustomDataRow DataRow = ((TCustomDataRow)TCustomRowIntervalInfo.DataRowOwner(Intervals[I] as TCustomIntervalInfo));
                                DataRow.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, DataRow);
                            }
                            I++;
                        }
                    } while (I != StopIndex);
                }
                // Frees only the temporary result list, and the intervals in it stay in this list.
                Intervals.Free();
            }
        }

        /// <summary>
        /// Only exact intervals are searched here. The matches are walked from the end, the account
        /// is extracted through the row that owns each interval's list, and the extracted entry is
        /// freed.
        /// </summary>
        public void RemoveAccountFromIntervals(String aAccountId)
        {
            int I;
            TCustomIntervalInfo Interval;
            Borland.Vcl.TList Intervals;
            TRowAccountInterval Account;
            Intervals = FindIntervals(aAccountId);
            if (Intervals != null)
            {
                I = Intervals.Count - 1;
                if (I >= 0)
                    do
                    {
                        Interval = Intervals[I] as TCustomIntervalInfo;
                        Account = ((TRowIntervalInfoList)(object)(Interval.Owner)).Owner.ExtractInterval(aAccountId, Interval);
                        Account.Free();
                        I--;
                    } while (I != -1);
                Intervals.Free();
            }
        }

        /// <summary>
        /// Fills Rows with the data row of each matching interval, using the same exact-then-group
        /// lookup as AddAccountToInterval.
        /// </summary>
        public void GetRowsForAccount(String aAccountId, TObjectList Rows)
        {
            int I, StopIndex;
            Borland.Vcl.TList Intervals;
            TCustomDataRow DataRow;
            // Rows is switched to not own its items, so freeing or clearing it leaves the data
            // rows alive.
            Rows.OwnsObjects = false;
            Intervals = FindIntervals(aAccountId);
            if (Intervals == null)
                Intervals = FindGroupInterval(aAccountId);
            if (Intervals != null)
            {
                StopIndex = Intervals.Count - 1;
                I = 0;
                if (StopIndex >= I)
                {
                    StopIndex++;
                    do
                    {
                        {
                            DataRow = ((TCustomDataRow)TCustomRowIntervalInfo.DataRowOwner(Intervals[I] as TCustomIntervalInfo));
                            Rows.Add((DataRow));
                            I++;
                        }
                    } while (I != StopIndex);
                }
                Intervals.Free();
            }
        }
    } // TAllIntervals
} // AccountRowIntervalUnit
