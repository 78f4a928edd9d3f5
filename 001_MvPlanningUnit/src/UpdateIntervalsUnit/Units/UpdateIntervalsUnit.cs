/*
 * Reads and rewrites the account interval text held by marker rows in a tree of visual rows.
 * GetOldInterval walks the rows below the manager's first row and returns the first interval of a
 * row whose ID matches one fixed GUID. SetNewInterval walks the same rows to a row that matches a
 * second GUID. It parses that row's current interval, or the old text if the row has none, into
 * low/high ranges. It then adds through AddAccounts every account named in the old text that those
 * ranges do not cover, and it can also add accounts 6710 to 6719. Per-call state travels by ref in
 * a frame struct through the recursive helpers.
 */
namespace UpdateIntervalsUnit.Units
{
    #region uses block
    using System;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System.Windows.Forms;
    #endregion

    public sealed class UpdateIntervalsUnit
    {
        /// <summary>
        /// Per-call state for GetOldInterval. Interval gathers the text found during the walk, and
        /// GetOldInterval copies it into Result before returning.
        /// </summary>
        internal struct OldIntervalFrame
        {
            public string Result;
            public string Interval;
        }

        /// <summary>
        /// Per-call state shared through the recursion of ApplyNewInterval. Lo and Hi are parallel
        /// arrays of parsed ranges, where a Hi of -1 marks a single account equal to Lo.
        /// </summary>
        internal struct NewIntervalFrame
        {
            public bool NotCWFile;
            public string OldInterval;
            public int[] Lo;
            public int[] Hi;
        }

        /// <summary>
        /// Forces the static setup of the row, interval and SysUtils units before any method here
        /// runs, then calls the empty Initialize.
        /// </summary>
        static UpdateIntervalsUnit()
        {
            // Initialize uses
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateIntervalsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Scans the children of Row in order and recurses into each one that does not match.
        /// Breaking at a match ends only this child list; a caller's loop goes on with its
        /// remaining siblings, so a later match elsewhere in the tree overwrites frame.Interval.
        /// </summary>
        internal static void FindOldInterval([System.Runtime.InteropServices.In] ref OldIntervalFrame frame, AccountVisualRows.TVisualRow Row)
        {
            frame.Result = "";
            int lastIndex = Row.ChildCount - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                if (Row.get_Children(index) is AccountVisualRows.TVisualRow)
                {
                    AccountVisualRows.TVisualRow child = (AccountVisualRows.TVisualRow)Row.get_Children(index);
                    // The marker is checked before any recursion, so the children of a matching
                    // row are never searched.
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(child.DataRow.ID, "{266099B0-52C7-4C66-A851-D07F25C00384}") == 0)
                    {
                        AccountRows.TDataRow dataRow = (AccountRows.TDataRow)child.DataRow;
                        // A matching row with no intervals leaves Interval unchanged, which is the
                        // empty string set by GetOldInterval.
                        if (dataRow.AccountIntervals.Count > 0)
                            frame.Interval = dataRow.AccountIntervals[0].GetInterval();
                        break;
                    }
                    FindOldInterval(ref frame, child);
                }
            }
        }

        /// <summary>
        /// Returns the empty string when the manager has no first row, or when no matching row with
        /// an interval is found.
        /// </summary>
        public static string GetOldInterval(AccountVisualRows.TVisualRowManager Manager)
        {
            OldIntervalFrame frame = default(OldIntervalFrame);
            // var
            AccountVisualRows.TVisualRow row;
            frame.Interval = "";
            // Only rows below this first row are searched. This row's own ID is not checked; only
            // its descendants are compared.
            row = (AccountVisualRows.TVisualRow)Manager.GetNextRow(null);
            if (row is object)
                FindOldInterval(ref frame, row);
            frame.Result = frame.Interval;
            return frame.Result;
        }

        /// <summary>
        /// Checks whether Num falls in any stored range. A pair with Hi of -1 matches only Num
        /// equal to Lo; any other pair matches Lo through Hi inclusive. Example: Lo {4000, 5010}
        /// and Hi {4999, -1} give true for 4500 and for 5010, and false for 5011.
        /// </summary>
        internal static bool IsAccountCovered([System.Runtime.InteropServices.In] ref NewIntervalFrame frame, int Num)
        {
            bool result = false;
            // A null Lo counts as having no ranges, so the result is false. Hi is indexed by Lo's
            // length, which AppendRange keeps equal to Hi's length.
            int lastIndex = (frame.Lo != null ? frame.Lo.Length : 0) - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                if (frame.Hi[index] == -1 && frame.Lo[index] == Num)
                {
                    result = true;
                    break;
                }
                if (Num >= frame.Lo[index] && Num <= frame.Hi[index])
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Grows both arrays by one, stores the pair at index count and advances count. count must
        /// equal the current length, or the pairs would be overwritten or leave gaps.
        /// </summary>
        private static void AppendRange(ref NewIntervalFrame frame, ref int count, int low, int high)
        {
            Array.Resize(ref frame.Lo, count + 1);
            Array.Resize(ref frame.Hi, count + 1);
            frame.Lo[count] = low;
            frame.Hi[count] = high;
            count++;
        }

        /// <summary>
        /// After adding an account, records it as a single-account range. A number that appears
        /// again later in the old text then counts as covered and is not added twice.
        /// </summary>
        private static void AddMissingAccount(ref NewIntervalFrame frame, ref int count, AccountRows.TDataRowManager rowManager, AccountRows.TDataRow dataRow, string account, int number)
        {
            if (!IsAccountCovered(ref frame, number))
            {
                rowManager.AddAccounts(account, dataRow);
                AppendRange(ref frame, ref count, number, -1);
            }
        }

        /// <summary>
        /// Checks each number from first to last on its own, so only uncovered numbers are added,
        /// and nothing happens if first is greater than last. Example: with a stored range
        /// 4000-4004, an old range of 4003-4006 adds only 4005 and 4006. Account text built here
        /// comes from IntToStr, so leading zeros are dropped, while single accounts keep their text
        /// as written.
        /// </summary>
        private static void AddMissingAccounts(ref NewIntervalFrame frame, ref int count, AccountRows.TDataRowManager rowManager, AccountRows.TDataRow dataRow, int first, int last)
        {
            for (int number = first; number <= last; number++)
                AddMissingAccount(ref frame, ref count, rowManager, dataRow, Borland.Vcl.Units.SysUtils.IntToStr(number), number);
        }

        /// <summary>
        /// Treats a character as a digit when its low byte is 48 to 57, which includes '0' through
        /// '9'.
        /// </summary>
        private static bool IsDigit(char c)
        {
            return (byte)c >= 48 && (byte)c < 58;
        }

        /// <summary>
        /// Uses the same child scan as FindOldInterval. At a row matching the second marker, it
        /// rebuilds frame.Lo and frame.Hi from that row's interval, then adds the missing accounts
        /// to that row's data.
        /// </summary>
        internal static void ApplyNewInterval([System.Runtime.InteropServices.In] ref NewIntervalFrame frame, AccountVisualRows.TVisualRow Row)
        {
            string interval = null;
            int lastIndex = Row.ChildCount - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                if (Row.get_Children(index) is AccountVisualRows.TVisualRow)
                {
                    AccountVisualRows.TVisualRow child = (AccountVisualRows.TVisualRow)Row.get_Children(index);
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(child.DataRow.ID, "{3D94D38A-C798-4655-A46B-622288BE6CCF}") == 0)
                    {
                        AccountRows.TDataRow dataRow = (AccountRows.TDataRow)child.DataRow;
                        AccountRows.TDataRowManager rowManager = dataRow.RowManager;
                        if (dataRow.AccountIntervals.Count > 0)
                            interval = dataRow.AccountIntervals[0].GetInterval();
                        // With no current interval, the whole old interval text is handed to
                        // AddAccounts unparsed, and is then parsed as the current interval so
                        // that its accounts count as covered.
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(interval, "") == 0)
                        {
                            rowManager.AddAccounts(frame.OldInterval, dataRow);
                            interval = frame.OldInterval;
                        }
                        {
                            // First pass. Digits build up in low until a '-' appears and in high
                            // after it; a ',' closes the pending item, and any other character is
                            // ignored. Example: "4000-4999,5010" gives Lo {4000, 5010} and Hi
                            // {4999, -1}.
                            bool readingLow = true;
                            bool rangeClosed = false;
                            int count = 0;
                            // The ranges are reset here, so the old text is checked only against
                            // this row's current interval and the accounts this pass adds.
                            frame.Lo = new int[0];
                            frame.Hi = new int[0];
                            string low = "";
                            string high = "";

                            int intervalLength = interval != null ? interval.Length : 0;
                            for (int position = 0; position < intervalLength; position++)
                            {
                                char c = interval[position];
                                if (IsDigit(c))
                                {
                                    rangeClosed = false;
                                    if (readingLow)
                                        low += Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(c);
                                    else
                                        high += Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(c);
                                }
                                else if (c == '-')
                                    readingLow = false;
                                else if (c == ',')
                                {
                                    // A comma after a lone number records it as a single account.
                                    // A comma with nothing before it, as in ",,", records nothing.
                                    if (readingLow)
                                    {
                                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(low, "") != 0)
                                        {
                                            AppendRange(ref frame, ref count, Borland.Vcl.Units.SysUtils.StrToInt(low), -1);
                                            low = "";
                                            rangeClosed = true;
                                        }
                                    }
                                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(low, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(high, "") != 0)
                                    {
                                        AppendRange(ref frame, ref count, Borland.Vcl.Units.SysUtils.StrToInt(low), Borland.Vcl.Units.SysUtils.StrToInt(high));
                                        low = "";
                                        high = "";
                                        rangeClosed = true;
                                        readingLow = true;
                                    }
                                }
                            }
                            // rangeClosed stays true only when the text ends just after a comma,
                            // so a trailing item is recorded here. A tail such as "4000-" leaves
                            // high empty and records 4000 as a single account.
                            if (!rangeClosed)
                            {
                                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(high, "") == 0)
                                    AppendRange(ref frame, ref count, Borland.Vcl.Units.SysUtils.StrToInt(low), -1);
                                else
                                    AppendRange(ref frame, ref count, Borland.Vcl.Units.SysUtils.StrToInt(low), Borland.Vcl.Units.SysUtils.StrToInt(high));
                            }

                            // Second pass. It reads the old interval with the same grammar, but
                            // instead of storing ranges it adds each account those ranges do not
                            // cover. readingLow, low and high are reset here, while rangeClosed is
                            // carried over and cleared again by the next digit.
                            readingLow = true;
                            low = "";
                            high = "";
                            string oldInterval = frame.OldInterval;
                            int oldLength = oldInterval != null ? oldInterval.Length : 0;
                            for (int position = 0; position < oldLength; position++)
                            {
                                char c = oldInterval[position];
                                if (IsDigit(c))
                                {
                                    rangeClosed = false;
                                    if (readingLow)
                                        low += Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(c);
                                    else
                                        high += Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(c);
                                }
                                else if (c == '-')
                                    readingLow = false;
                                else if (c == ',')
                                {
                                    if (readingLow)
                                    {
                                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(low, "") != 0)
                                        {
                                            // A single account is passed to AddAccounts with its
                                            // text as written.
                                            AddMissingAccount(ref frame, ref count, rowManager, dataRow, low, Borland.Vcl.Units.SysUtils.StrToInt(low));
                                            low = "";
                                            rangeClosed = true;
                                        }
                                    }
                                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(low, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(high, "") != 0)
                                    {
                                        int first = Borland.Vcl.Units.SysUtils.StrToInt(low);
                                        int last = Borland.Vcl.Units.SysUtils.StrToInt(high);
                                        AddMissingAccounts(ref frame, ref count, rowManager, dataRow, first, last);
                                        low = "";
                                        high = "";
                                        rangeClosed = true;
                                        readingLow = true;
                                    }
                                }
                            }
                            if (!rangeClosed)
                            {
                                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(high, "") == 0)
                                    AddMissingAccount(ref frame, ref count, rowManager, dataRow, low, Borland.Vcl.Units.SysUtils.StrToInt(low));
                                else
                                {
                                    int first = Borland.Vcl.Units.SysUtils.StrToInt(low);
                                    int last = Borland.Vcl.Units.SysUtils.StrToInt(high);
                                    AddMissingAccounts(ref frame, ref count, rowManager, dataRow, first, last);
                                }
                            }
                        }
                        // When NotCWFile is set, each of accounts 6710 through 6719 not yet
                        // covered, counting the accounts added above, is added separately. These
                        // accounts are not stored as ranges.
                        if (frame.NotCWFile)
                        {
                            for (int account = 6710; account <= 6719; account++)
                            {
                                if (!IsAccountCovered(ref frame, account))
                                    rowManager.AddAccounts(Borland.Vcl.Units.SysUtils.IntToStr(account), dataRow);
                            }
                        }
                        // Only the first matching child in this list is processed, and its subtree
                        // is not searched.
                        break;
                    }
                    // A child that does not match is searched in depth before the scan moves on to
                    // its next sibling.
                    ApplyNewInterval(ref frame, child);
                }
            }
        }

        /// <summary>
        /// Skips the tree walk when the helper's comparison of OldInterval with "" returns 0, or
        /// when the manager has no first row. Otherwise it passes the filled frame to
        /// ApplyNewInterval.
        /// </summary>
        public static void SetNewInterval(AccountVisualRows.TVisualRowManager Manager, string OldInterval, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool NotCWFile)
        {
            NewIntervalFrame frame = default(NewIntervalFrame);
            // var
            AccountVisualRows.TVisualRow row;
            frame.NotCWFile = NotCWFile;
            frame.OldInterval = OldInterval;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(frame.OldInterval, "") != 0)
            {
                row = (AccountVisualRows.TVisualRow)Manager.GetNextRow(null);
                if (row is object)
                    ApplyNewInterval(ref frame, row);
            }
        }

        /// <summary>
        /// The body is empty. The static constructor calls it last, after all listed units are
        /// initialized.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
