/*
 * Parses, tidies and validates account-id list expressions. A list holds digit runs separated by
 * commas, spaces or line breaks, intervals written with a dash, and excluded ids in parentheses.
 * Validation first checks syntax character by character. It then splits each list into
 * comma-terminated included and excluded parts and looks up every zero-padded three-, four- and
 * optionally five-digit id in them, to report ids excluded without being included, ids listed
 * twice, and overlaps between a main and a contra list. During checks, each line break is carried
 * as one placeholder character, and error positions are mapped back by adding one per placeholder.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaStatementUnit;
using TaStatementUnit.Units;
using AccountIdExpressionUnit;
using AccountIdExpressionUnit.Units;

namespace SuperAccountIdExpressionUnit
{
  namespace Units
  {
    /// <summary>
    /// Holds only static members. The only shared state is the ReplaceAll flag, so the methods can
    /// be called in any order.
    /// </summary>
    public sealed class SuperAccountIdExpressionUnit
    {
      /// <summary>
      /// Flag set passed to StringReplace so that every match is replaced in one scan. The call
      /// with an empty flag set, in the position converter, replaces only the first match each
      /// time.
      /// </summary>
      static readonly TReplaceFlags ReplaceAll = TReplaceFlags.rfReplaceAll;

      /// <summary>
      /// Turns a free-form list into two comma-terminated lists for the occurrence scanners. The
      /// included list holds ids and intervals outside parentheses, and the excluded list holds the
      /// contents of each parenthesis pair. Both come out with no spaces or line breaks, and each
      /// non-empty list ends with a comma.
      /// </summary>
      public static void SplitAccountIdListInTwoLists([In] string AAccountIds, out string IncludedAccountIds, out string ExcludedAccountIds)
      {
        // Both outputs start empty, so a blank or all-space input returns two empty strings
        // without any further work.
        IncludedAccountIds = SysUtils.EmptyStr;
        ExcludedAccountIds = SysUtils.EmptyStr;

        uint TempEndDelimiterPosition, TempBeginningDelimiterPosition;

        // The input is trimmed first, so leading or trailing line breaks and spaces neither make
        // the list non-empty nor become stray commas.
        string TempStr = SysUtils.Trim(AAccountIds);

        if ((TempStr ?? "") != (SysUtils.EmptyStr ?? ""))
        {
          // Line breaks that touch a dash or a parenthesis are parked as placeholder characters
          // first. Without this, the general line-break-to-comma rewrite would split an interval
          // written over several lines, or put a comma just inside a parenthesis. The "\r\n-\r\n"
          // form must be taken before its two halves, or its halves would each be parked
          // separately.
          TempStr = SysUtils.StringReplace(TempStr, "\r\n" + "-" + "\r\n", "\u0001", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "\r\n" + "-", "\u0002", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "-" + "\r\n", "\u0003", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "\r\n" + ")", "\u0004", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "(" + "\r\n", "\u0005", ReplaceAll);
          // Every line break still left becomes a comma, so a line break acts as an ordinary list
          // separator from here on.
          TempStr = SysUtils.StringReplace(TempStr, "\r\n", ",", ReplaceAll);
          // The parked placeholders are restored without their line breaks. So "2000\r\n-\r\n2999"
          // ends up as "2000-2999", and "(\r\n2500" as "(2500".
          TempStr = SysUtils.StringReplace(TempStr, "\u0001", "-", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "\u0002", "-", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "\u0003", "-", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "\u0004", ")", ReplaceAll);
          TempStr = SysUtils.StringReplace(TempStr, "\u0005", "(", ReplaceAll);
          // Spaces are removed completely, so the scanners see only digits, commas, dashes and
          // parentheses. Within ValidateAccountIdList this method runs only after the syntax check
          // has rejected two ids separated by nothing but a space.
          TempStr = SysUtils.StringReplace(TempStr, " ", SysUtils.EmptyStr, ReplaceAll);
          IncludedAccountIds = TempStr;
          // Pos is 1-based and returns 0 when the text is absent, so 0 means the list has no
          // excluded part.
          TempBeginningDelimiterPosition = (uint)Borland.Delphi.Units.System.Pos("(", IncludedAccountIds);
          if (TempBeginningDelimiterPosition != 0)
            do
            {
              // The first ')' is paired with the first '(', matching the validator's limit of one
              // level of parentheses. With no ')' at all, Pos gives 0. That is below any found '('
              // position, so the method returns at once: the excluded list is kept as built so far
              // and the included list is left without the normalization below.
              TempEndDelimiterPosition = (uint)Borland.Delphi.Units.System.Pos(")", IncludedAccountIds);
              if (TempEndDelimiterPosition < TempBeginningDelimiterPosition)
                return;
              // The text between the delimiters is appended with a trailing comma. For
              // "1000,2000-2999(2500,2600)" the '(' is at 15 and the ')' at 25. Copy from 16 for
              // 25 − 15 − 1 = 9 characters gives "2500,2600", and the excluded list becomes
              // "2500,2600,".
              ExcludedAccountIds =
                ExcludedAccountIds
                +
                Borland.Delphi.Units.System.Copy(IncludedAccountIds, (int)(TempBeginningDelimiterPosition + 1), (int)(TempEndDelimiterPosition - TempBeginningDelimiterPosition - 1))
                +
                ",";
              // The block is cut out of the included list together with both delimiters, 25 − 15 +
              // 1 = 11 characters in the example, leaving "1000,2000-2999". The loop then searches
              // the shortened text for the next '('.
              Borland.Delphi.Units.System.Delete(ref IncludedAccountIds, (int)TempBeginningDelimiterPosition, (int)(TempEndDelimiterPosition - TempBeginningDelimiterPosition + 1));
              TempBeginningDelimiterPosition = (uint)Borland.Delphi.Units.System.Pos("(", IncludedAccountIds);
            } while (TempBeginningDelimiterPosition != 0);
          // Cutting out blocks and turning line breaks into commas can leave empty entries. The
          // replace is repeated until none remain, because one ReplaceAll scan turns ",,," into
          // ",," rather than ",".
          while (Borland.Delphi.Units.System.Pos(",,", IncludedAccountIds) != 0)
            IncludedAccountIds = SysUtils.StringReplace(IncludedAccountIds, ",,", ",", ReplaceAll);
          while (Borland.Delphi.Units.System.Pos(",,", ExcludedAccountIds) != 0)
            ExcludedAccountIds = SysUtils.StringReplace(ExcludedAccountIds, ",,", ",", ReplaceAll);
          // A lone comma means no ids are left. It is cleared to the empty string that callers
          // test for.
          if ((IncludedAccountIds ?? "") == (',' + SysUtils.EmptyStr))
            IncludedAccountIds = SysUtils.EmptyStr;
          // A non-empty list gets a trailing comma because the occurrence scanners compare an
          // entry only when they reach a ','. Without it the last id or interval end would not be
          // checked. In the example the included list becomes "1000,2000-2999,".
          if ((IncludedAccountIds ?? "") != (SysUtils.EmptyStr ?? ""))
          {
            if ((Borland.Delphi.Units.System.Copy(IncludedAccountIds, IncludedAccountIds.Length, 1) ?? "") != ",")
              IncludedAccountIds = IncludedAccountIds + ',';
          }
          // The same clean-up is applied to the excluded list. When the loop above built it, it
          // already ends with a comma.
          if ((ExcludedAccountIds ?? "") == (',' + SysUtils.EmptyStr))
            ExcludedAccountIds = SysUtils.EmptyStr;
          if ((ExcludedAccountIds ?? "") != (SysUtils.EmptyStr ?? ""))
          {
            if ((Borland.Delphi.Units.System.Copy(ExcludedAccountIds, ExcludedAccountIds.Length, 1) ?? "") != ",")
              ExcludedAccountIds = ExcludedAccountIds + ',';
          }
        }
      }

      /// <summary>
      /// One pass of the display formatting used by MakeAccountIdListProper. It spaces separators
      /// as ", ", pulls dashes tight to their ids, removes empty or stray separators inside
      /// parentheses and at both ends, and keeps line breaks as one placeholder character so that
      /// no pattern has to match a two-character break. A replacement can create a new match for a
      /// rule that has already run, so one pass does not always settle the text.
      /// </summary>
      internal static string MakeAccountIdListProperInternal([In] string AAccountIds)
      {
        // Line breaks become the placeholder before Trim so that trimming does not remove them.
        // Then each comma gets a following space, each '(' gets ", " in front and each ')' a
        // trailing space. For "1000,2000 - 2999(2500)" this gives "1000, 2000 - 2999, (2500) ".
        string result = SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.Trim(SysUtils.StringReplace(AAccountIds, "\r\n", "\u0001", ReplaceAll)), "," + SysUtils.EmptyStr, ", ", ReplaceAll), "(" + SysUtils.EmptyStr, ", (", ReplaceAll);
        result = SysUtils.StringReplace(result, ")" + SysUtils.EmptyStr, ") ", ReplaceAll);
        result = SysUtils.Trim(result);
        // The loops repeat because one ReplaceAll scan can leave new matches: three spaces become
        // two after the first scan and one after the second.
        while (Borland.Delphi.Units.System.Pos("  ", result) != 0)
          result = SysUtils.StringReplace(result, "  ", ' ' + SysUtils.EmptyStr, ReplaceAll);
        // Empty entries collapse and a space before a comma is removed. This undoes doubled commas
        // from the ", (" inserted above. "2999, (2500)" grows to "2999,  , (2500)", and through
        // the double-space, ", ," and " ," rules returns to "2999, (2500)".
        while (Borland.Delphi.Units.System.Pos(",,", result) != 0)
          result = SysUtils.StringReplace(result, ",,", "," + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos(", ,", result) != 0)
          result = SysUtils.StringReplace(result, ", ,", "," + SysUtils.EmptyStr, ReplaceAll);
        result = SysUtils.StringReplace(result, " ,", "," + SysUtils.EmptyStr, ReplaceAll);
        // Dashes are pulled tight: repeated dashes merge into one and a space on either side is
        // dropped. In the running example this gives "1000, 2000-2999, (2500)".
        while (Borland.Delphi.Units.System.Pos("--", result) != 0)
          result = SysUtils.StringReplace(result, "--", '-' + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos("- -", result) != 0)
          result = SysUtils.StringReplace(result, "- -", '-' + SysUtils.EmptyStr, ReplaceAll);
        result = SysUtils.StringReplace(result, " -", '-' + SysUtils.EmptyStr, ReplaceAll);
        result = SysUtils.StringReplace(result, "- ", '-' + SysUtils.EmptyStr, ReplaceAll); // Exempel: 5802 - 9603
        // Separators directly after '(' are dropped. Both patterns are re-tested because removing
        // one can expose the other, as in "( ,".
        while (Borland.Delphi.Units.System.Pos("( ", result) != 0 || Borland.Delphi.Units.System.Pos("(,", result) != 0)
        {
          result = SysUtils.StringReplace(result, "( ", '(' + SysUtils.EmptyStr, ReplaceAll);
          result = SysUtils.StringReplace(result, "(,", '(' + SysUtils.EmptyStr, ReplaceAll);
        }
        // The same clean-up is applied before ')', for "2500 )" or "2500,)".
        while (Borland.Delphi.Units.System.Pos(" )", result) != 0 || Borland.Delphi.Units.System.Pos(",)", result) != 0)
        {
          result = SysUtils.StringReplace(result, " )", ')' + SysUtils.EmptyStr, ReplaceAll);
          result = SysUtils.StringReplace(result, ",)", ')' + SysUtils.EmptyStr, ReplaceAll);
        }
        // Empty parentheses left by the two loops above are removed completely, so "( , )" ends up
        // as nothing.
        while (Borland.Delphi.Units.System.Pos("()", result) != 0)
          result = SysUtils.StringReplace(result, "()", SysUtils.EmptyStr, ReplaceAll);
        // Runs of line breaks collapse to one. Commas or spaces right after a line break, and
        // spaces right before one, are dropped, so a line break on its own acts as the separator.
        while (Borland.Delphi.Units.System.Pos("\u0001\u0001", result) != 0)
          result = SysUtils.StringReplace(result, "\u0001\u0001", "\u0001" + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos("\u0001,", result) != 0)
          result = SysUtils.StringReplace(result, "\u0001,", "\u0001" + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos("\u0001 ", result) != 0)
          result = SysUtils.StringReplace(result, "\u0001 ", "\u0001" + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos(" \u0001", result) != 0)
          result = SysUtils.StringReplace(result, " \u0001", "\u0001" + SysUtils.EmptyStr, ReplaceAll);
        // A parenthesis pair that holds only a line break is replaced by that line break. A comma
        // directly before a line break and ')' is removed while the break is kept.
        while (Borland.Delphi.Units.System.Pos("(\u0001)", result) != 0)
          result = SysUtils.StringReplace(result, "(\u0001)", "\u0001" + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos("(,\u0001)", result) != 0)
          result = SysUtils.StringReplace(result, "(,\u0001)", "\u0001" + SysUtils.EmptyStr, ReplaceAll);
        while (Borland.Delphi.Units.System.Pos(",\u0001)", result) != 0)
          result = SysUtils.StringReplace(result, ",\u0001)", "\u0001)", ReplaceAll);
        // Leading and trailing commas and line breaks are stripped one character at a time. Copy
        // from 2 for Length − 1 drops the first character, and Copy from 1 for Length − 1 drops
        // the last.
        while ((Borland.Delphi.Units.System.Copy(result, 1, 1) ?? "") == ("," + SysUtils.EmptyStr) || (Borland.Delphi.Units.System.Copy(result, 1, 1) ?? "") == ("\u0001" + SysUtils.EmptyStr))
          result = Borland.Delphi.Units.System.Copy(result, 2, (result == null ? 0 : result.Length) - 1);
        while ((Borland.Delphi.Units.System.Copy(result, result == null ? 0 : result.Length, 1) ?? "") == ("," + SysUtils.EmptyStr) || (Borland.Delphi.Units.System.Copy(result, result == null ? 0 : result.Length, 1) ?? "") == ("\u0001" + SysUtils.EmptyStr))
          result = Borland.Delphi.Units.System.Copy(result, 1, (result == null ? 0 : result.Length) - 1);
        // Trim removes any space left at a stripped end. Only after that are the placeholders
        // turned back into real line breaks.
        result = SysUtils.StringReplace(SysUtils.Trim(result), "\u0001", "\r\n", ReplaceAll);
        return result;
      }

      /// <summary>
      /// Returns the list in display form. It runs the one-pass formatter four times so that
      /// replacements exposing new matches settle, then puts a comma after every closing
      /// parenthesis. If at least one line already ends with a comma, it ends every line with one.
      /// For "(2500) 3000" the passes leave "(2500) 3000", and the comma step gives "(2500), 3000".
      /// </summary>
      public static string MakeAccountIdListProper([In] string AAccountIds)
      {
        string result = MakeAccountIdListProperInternal(MakeAccountIdListProperInternal(MakeAccountIdListProperInternal(MakeAccountIdListProperInternal(AAccountIds))));
        // A marker after each ')' stands for a comma that may be added.
        result = SysUtils.StringReplace(result, ")", ")" + "\u0002", ReplaceAll);
        // When no line ends with a comma, a ')' at the end of a line gets no comma, so it looks
        // like the other lines.
        if (Borland.Delphi.Units.System.Pos(",\r\n", result) == 0)
          result = SysUtils.StringReplace(result, "\u0002" + "\r\n", "\r\n", ReplaceAll);
        // The remaining markers become commas. A ")," already in the text gives ",," and
        // collapses, and a comma at the very end is removed.
        result = SysUtils.StringReplace(result, "\u0002", ",", ReplaceAll);
        result = SysUtils.StringReplace(result, ",,", ',' + SysUtils.EmptyStr, ReplaceAll);
        if ((Borland.Delphi.Units.System.Copy(result, result == null ? 0 : result.Length, 1) ?? "") == ",")
          result = Borland.Delphi.Units.System.Copy(result, 1, (result == null ? 0 : result.Length) - 1);
        // If any line ends with a comma, every line is made to end with one. Line breaks beside a
        // dash or a parenthesis are parked first, so an interval split over lines and breaks just
        // inside parentheses get no comma. A comma is placed before every other break. The parked
        // breaks are then restored with their line breaks, and doubled or trailing commas are
        // removed.
        if (Borland.Delphi.Units.System.Pos(",\r\n", result) != 0)
        {
          result = SysUtils.StringReplace(result, "\r\n" + "-" + "\r\n", "\u0003", ReplaceAll);
          result = SysUtils.StringReplace(result, "\r\n" + "-", "\u0004", ReplaceAll);
          result = SysUtils.StringReplace(result, "-" + "\r\n", "\u0005", ReplaceAll);
          result = SysUtils.StringReplace(result, "\r\n" + ")", "\u0006", ReplaceAll);
          result = SysUtils.StringReplace(result, "(" + "\r\n", "\u0007", ReplaceAll);
          // Every unparked line break gets a comma in front. Lines that already ended with a comma
          // get a double comma, which is collapsed further down.
          result = SysUtils.StringReplace(result, "\r\n", "," + "\r\n", ReplaceAll);
          result = SysUtils.StringReplace(result, "\u0003", "\r\n" + "-" + "\r\n", ReplaceAll);
          result = SysUtils.StringReplace(result, "\u0004", "\r\n" + '-', ReplaceAll);
          result = SysUtils.StringReplace(result, "\u0005", '-' + "\r\n", ReplaceAll);
          result = SysUtils.StringReplace(result, "\u0006", "\r\n" + ')', ReplaceAll);
          result = SysUtils.StringReplace(result, "\u0007", '(' + "\r\n", ReplaceAll);
          result = SysUtils.StringReplace(result, ",,", ',' + SysUtils.EmptyStr, ReplaceAll);
          if ((Borland.Delphi.Units.System.Copy(result, result == null ? 0 : result.Length, 1) ?? "") == ",")
            result = Borland.Delphi.Units.System.Copy(result, 1, (result == null ? 0 : result.Length) - 1);
        }
        return result;
      }

      /// <summary>
      /// Validates one list by calling the two-list overload with an empty contra list, which that
      /// overload treats as absent. The contra results go to discards, and only the main list's
      /// code is returned.
      /// </summary>
      public static TValidateAccountIdListErrorCode ValidateAccountIdList([In] string AAccountIds, out string ErrorText, out int ErrorPositionWhenDescribing, out int ErrorPositionWhenPlacingCursor, bool ACheckAccountIdsWithFiveDigitsThisTime = true)
      {
        TValidateAccountIdListErrorCode result;

        ValidateAccountIdList(AAccountIds, out TValidateAccountIdListErrorCode _ErrorCode, out ErrorText, out ErrorPositionWhenDescribing, out ErrorPositionWhenPlacingCursor, "", out TValidateAccountIdListErrorCode _ErrorCode1, out string _ErrorText, out int _ErrorPositionWhenDescribing, out int _ErrorPositionWhenPlacingCursor, ACheckAccountIdsWithFiveDigitsThisTime);
        result = _ErrorCode;
        return result;
      }

      /// <summary>
      /// Counts the entries of one comma-terminated list that match AAccountId, either exactly or
      /// by falling inside a "start-end" interval. The ids in the list may have different lengths.
      /// Because no id is shorter than AShortestOccurringAccountIdLength, after each separator the
      /// scan jumps to the first place the next separator could be, and steps one character at a
      /// time only from there. It returns early when one match is enough or when a second exact
      /// match is found.
      /// </summary>
      internal static void AccountOccurrencesInAccountListFixedAccountIdLength([In] string AAccountId, [In] string AAccountIds, [In] uint AShortestOccurringAccountIdLength, out uint AccountOccurrences, [In] bool AOnlyLookForOneOccurrence)
      {
        string TempIntervallStartAccount = default;
        AccountOccurrences = 0;
        uint CurrentPosition, LengthBetweenSeparators;
        bool AccountIndex;
        uint LengthOfAccounts = (uint)(AAccountIds == null ? 0 : AAccountIds.Length);
        string TempAccount;
        uint TempAccountIdLength = (uint)(AAccountId == null ? 0 : AAccountId.Length);
        uint TempSortAccountIdLength, TempToLength;
        string TempIntervallToAccount;
        uint TempRangeAccountIds;
        bool IntervallIsIncluded = false;
        // 1-based position of the earliest possible separator, also used as the jump after each
        // separator. With shortest length 4, the scan starts at position 5.
        uint AccountIdSeparatorPosition = AShortestOccurringAccountIdLength + 1;
        // 1-based start of the current token. Copy from here up to the separator extracts the
        // token.
        LengthBetweenSeparators = 1;
        AccountIndex = true;
        CurrentPosition = AccountIdSeparatorPosition;
        // A list shorter than the first jump target holds no complete entry, so the count stays 0.
        // This covers the empty list.
        if (CurrentPosition <= LengthOfAccounts)
          do
          {
            // Positions follow the 1-based Delphi convention, hence the − 1 when indexing the .NET
            // string.
            switch (AAccountIds[(int)(CurrentPosition) - 1])
            {
              case ',':
                // Exact match outside an interval. Take list "1000,2000-2999," with account "2500"
                // and shortest length 4. At position 5 the token is Copy(1, 4) = "1000", which
                // does not match. The token start moves to 6 and the scan jumps to 10.
                if (IntervallIsIncluded == false)
                {
                  if ((Borland.Delphi.Units.System.Copy(AAccountIds, (int)(LengthBetweenSeparators), (int)(CurrentPosition - LengthBetweenSeparators)) ?? "") == (AAccountId ?? ""))
                  {
                    AccountOccurrences++;
                    // Stopping at a second exact match is enough for callers that only ask whether
                    // an id occurs more than once.
                    if (AOnlyLookForOneOccurrence || AccountOccurrences > 1)
                      return;
                  }
                }
                else
                {
                  // A ',' that follows a dash closes an interval, and the token is its end. In the
                  // example, the dash at 10 stored start "2000", set the token start to 11 and
                  // jumped to 15, where the ',' gives end "2999".
                  TempAccount = Borland.Delphi.Units.System.Copy(AAccountIds, (int)(LengthBetweenSeparators), (int)(CurrentPosition - LengthBetweenSeparators));
                  TempSortAccountIdLength = (uint)(TempAccount == null ? 0 : TempAccount.Length);
                  TempToLength = (uint)(TempIntervallStartAccount == null ? 0 : TempIntervallStartAccount.Length);
                  // When start, end and account all have the same length, ordinal order of digit
                  // strings equals numeric order. So "2000" ≤ "2500" ≤ "2999" counts as a match.
                  if ((TempSortAccountIdLength == TempAccountIdLength) && (TempSortAccountIdLength == TempToLength))
                  {
                    if (string.CompareOrdinal(TempIntervallStartAccount ?? "", AAccountId ?? "") <= 0 && string.CompareOrdinal(TempAccount ?? "", AAccountId ?? "") >= 0)
                    {
                      AccountOccurrences++;
                      if (AOnlyLookForOneOccurrence || AccountOccurrences > 1)
                        return;
                    }
                  }
                  else
                  {
                    // Otherwise the strings are left-padded with spaces to a common width. A space
                    // sorts before every digit, so the padded comparison acts like a numeric one.
                    // The width is the longer of the interval end and the account, and the account
                    // is padded when the end is longer.
                    if (TempSortAccountIdLength > TempAccountIdLength)
                    {
                      TempRangeAccountIds = TempSortAccountIdLength;
                      // Small differences use literal prefixes and larger ones fall back to
                      // StringOfChar. Both add the same number of spaces.
                      switch (TempRangeAccountIds - TempAccountIdLength)
                      {
                        case 1:
                          TempIntervallToAccount = ' ' + AAccountId;
                          break;
                        case 2:
                          TempIntervallToAccount = "  " + AAccountId;
                          break;
                        case 3:
                          TempIntervallToAccount = "   " + AAccountId;
                          break;
                        case 4:
                          TempIntervallToAccount = "    " + AAccountId;
                          break;
                        case 5:
                          TempIntervallToAccount = "     " + AAccountId;
                          break;
                        case 6:
                          TempIntervallToAccount = "      " + AAccountId;
                          break;
                        default:
                          TempIntervallToAccount = Borland.Delphi.Units.System.StringOfChar(' ', (int)(TempRangeAccountIds - TempAccountIdLength)) + AAccountId;
                          break;
                      }
                    }
                    else
                    {
                      TempRangeAccountIds = TempAccountIdLength;
                      TempIntervallToAccount = AAccountId;
                    }
                    // The interval start is padded to the same width. With account "25000" and
                    // interval "2000-2999", the width is 5 and " 2000" ≤ "25000". The padded end "
                    // 2999" is below "25000", so nothing is counted.
                    if (TempToLength < TempRangeAccountIds)
                    {
                      switch (TempRangeAccountIds - TempToLength)
                      {
                        case 1:
                          TempIntervallStartAccount = ' ' + TempIntervallStartAccount;
                          break;
                        case 2:
                          TempIntervallStartAccount = "  " + TempIntervallStartAccount;
                          break;
                        case 3:
                          TempIntervallStartAccount = "   " + TempIntervallStartAccount;
                          break;
                        case 4:
                          TempIntervallStartAccount = "    " + TempIntervallStartAccount;
                          break;
                        case 5:
                          TempIntervallStartAccount = "     " + TempIntervallStartAccount;
                          break;
                        case 6:
                          TempIntervallStartAccount = "      " + TempIntervallStartAccount;
                          break;
                        default:
                          TempIntervallStartAccount = Borland.Delphi.Units.System.StringOfChar(' ', (int)(TempRangeAccountIds - TempToLength)) + TempIntervallStartAccount;
                          break;
                      }
                    }
                    // The end is padded and compared only when the start does not exceed the
                    // account. An interval match returns early only when one occurrence is enough.
                    if (string.CompareOrdinal(TempIntervallStartAccount ?? "", TempIntervallToAccount ?? "") <= 0)
                    {
                      if (TempSortAccountIdLength < TempRangeAccountIds)
                      {
                        switch (TempRangeAccountIds - TempSortAccountIdLength)
                        {
                          case 1:
                            TempAccount = ' ' + TempAccount;
                            break;
                          case 2:
                            TempAccount = "  " + TempAccount;
                            break;
                          case 3:
                            TempAccount = "   " + TempAccount;
                            break;
                          case 4:
                            TempAccount = "    " + TempAccount;
                            break;
                          case 5:
                            TempAccount = "     " + TempAccount;
                            break;
                          case 6:
                            TempAccount = "      " + TempAccount;
                            break;
                          default:
                            TempAccount = Borland.Delphi.Units.System.StringOfChar(' ', (int)(TempRangeAccountIds - TempSortAccountIdLength)) + TempAccount;
                            break;
                        }
                      }
                      if (string.CompareOrdinal(TempAccount ?? "", TempIntervallToAccount ?? "") >= 0)
                      {
                        AccountOccurrences++;
                        if (AOnlyLookForOneOccurrence)
                          return;
                      }
                    }
                  }
                  // The interval is finished whatever the comparison gave. The next ',' is read as
                  // an exact entry unless a dash comes first.
                  IntervallIsIncluded = false;
                }
                // The next token starts right after the separator. The scan jumps over the
                // shortest possible id to the first place the next separator could stand.
                LengthBetweenSeparators = CurrentPosition + 1;
                AccountIndex = true;
                CurrentPosition = CurrentPosition + AccountIdSeparatorPosition;
                break;
              case '-':
                // A dash closes the interval start. The start is stored until the closing ',' and
                // compared there.
                TempIntervallStartAccount = Borland.Delphi.Units.System.Copy(AAccountIds, (int)(LengthBetweenSeparators), (int)(CurrentPosition - LengthBetweenSeparators));
                IntervallIsIncluded = true;
                LengthBetweenSeparators = CurrentPosition + 1;
                AccountIndex = true;
                CurrentPosition = CurrentPosition + AccountIdSeparatorPosition;
                break;
              // Any other character, a digit in a split list, moves the scan on by one until a
              // separator is reached.
              default:
                if (AccountIndex == false)
                {
                  LengthBetweenSeparators = CurrentPosition;
                  AccountIndex = true;
                  CurrentPosition = CurrentPosition + AShortestOccurringAccountIdLength;
                }
                else
                  CurrentPosition++;
                break;
            }
          }
          while (CurrentPosition <= LengthOfAccounts);
      }

      /// <summary>
      /// Faster variant for lists in which every id has the same length L. Each entry is L digits
      /// followed by ',' or '-', so separators sit at fixed positions and no token start needs
      /// tracking. At a ',' the L characters before it are compared and the scan moves on L + 1. At
      /// a '-' the L characters before and after it bound an interval, and the scan moves on 2(L +
      /// 1), past the interval end and its comma.
      /// </summary>
      internal static void AccountOccurrencesInAccountListOnlyOneAccountIdLength([In] string AAccountId, [In] string AAccountIds, [In] uint AOnlyOccurringAccountIdLength, out uint AccountOccurrences, [In] bool AOnlyLookForOneOccurrence)
      {
        AccountOccurrences = 0;
        uint CurrentPosition, AccountIdSeparatorPosition;
        uint LengthOfAccounts = (uint)(AAccountIds == null ? 0 : AAccountIds.Length);
        AccountIdSeparatorPosition = AOnlyOccurringAccountIdLength + 1;
        // The shift doubles the step, so with L = 3 the interval step is 8. For "100,200-299," the
        // checks are at 4 (',' after "100") and 8 ('-' between "200" and "299"). The next check
        // would be at 16, past the length 12, so the loop ends.
        uint SeparatorJumpPosition = AccountIdSeparatorPosition << 1;
        CurrentPosition = AccountIdSeparatorPosition;
        if (CurrentPosition <= LengthOfAccounts)
          do
          {
            // Any character other than ',' at a separator position is taken to be the dash of an
            // interval.
            if (AAccountIds[(int)(CurrentPosition) - 1] == ',')
            {
              if ((Borland.Delphi.Units.System.Copy(AAccountIds, (int)(CurrentPosition - AOnlyOccurringAccountIdLength), (int)(AOnlyOccurringAccountIdLength)) ?? "") == (AAccountId ?? ""))
              {
                AccountOccurrences++;
                // Break leaves the loop, which gives the same early stop as the general scanner.
                if (AOnlyLookForOneOccurrence || AccountOccurrences > 1)
                  break;
              }
              CurrentPosition = CurrentPosition + AccountIdSeparatorPosition;
            }
            else
            {
              // With equal lengths the ordinal comparison is numeric. Copy from the position after
              // the dash, for L characters, reads the interval end.
              if (string.CompareOrdinal(Borland.Delphi.Units.System.Copy(AAccountIds, (int)(CurrentPosition - AOnlyOccurringAccountIdLength), (int)(AOnlyOccurringAccountIdLength)) ?? "", AAccountId ?? "") <= 0 && string.CompareOrdinal(Borland.Delphi.Units.System.Copy(AAccountIds, (int)(CurrentPosition + 1), (int)(AOnlyOccurringAccountIdLength)) ?? "", AAccountId ?? "") >= 0)
              {
                AccountOccurrences++;
                if (AOnlyLookForOneOccurrence || AccountOccurrences > 1)
                  break;
              }
              CurrentPosition = CurrentPosition + SeparatorJumpPosition;
            }
          } while (CurrentPosition <= LengthOfAccounts);
      }

      /// <summary>
      /// Counts how often one id appears in an included list and in an excluded list, both in the
      /// comma-terminated form from SplitAccountIdListInTwoLists. The fixed-position scanner is
      /// used when AOnlyOneAccountIdLengthExists is set, and the general one otherwise. With the
      /// defaults it uses the general scanner with a jump of 3 and keeps counting after the first
      /// match.
      /// </summary>
      internal static void AccountInAccountIdListOccurrence([In] string AAccountId, [In] string AIncludedAccountIds, [In] string AExcludedAccountIds, out uint IncludedAccountOccurrences, out uint ExcludedAccountOccurrences, [In] uint AShortestOccurringAccountIdLength = 3, [In] bool AOnlyOneAccountIdLengthExists = false, [In] bool AOnlyLookForOneOccurrence = false)
      {
        // An empty id matches nothing, so both counts are 0 without scanning.
        if ((AAccountId ?? "") == (SysUtils.EmptyStr ?? ""))
        {
          IncludedAccountOccurrences = 0;
          ExcludedAccountOccurrences = 0;
        }
        else
        {
          // The same length and scanner are used for both lists. The length passed must therefore
          // hold for the included and excluded ids alike. ValidateAccountIdList measures it on the
          // whole text, which contains both.
          if (AOnlyOneAccountIdLengthExists)
          {
            AccountOccurrencesInAccountListOnlyOneAccountIdLength(AAccountId, AIncludedAccountIds, AShortestOccurringAccountIdLength, out IncludedAccountOccurrences, AOnlyLookForOneOccurrence);
            AccountOccurrencesInAccountListOnlyOneAccountIdLength(AAccountId, AExcludedAccountIds, AShortestOccurringAccountIdLength, out ExcludedAccountOccurrences, AOnlyLookForOneOccurrence);
          }
          else
          {
            AccountOccurrencesInAccountListFixedAccountIdLength(AAccountId, AIncludedAccountIds, AShortestOccurringAccountIdLength, out IncludedAccountOccurrences, AOnlyLookForOneOccurrence);
            AccountOccurrencesInAccountListFixedAccountIdLength(AAccountId, AExcludedAccountIds, AShortestOccurringAccountIdLength, out ExcludedAccountOccurrences, AOnlyLookForOneOccurrence);
          }
          // When the included part is empty and the id is not excluded, the id is reported as
          // included once. So a list like "(2500)" matches every id except 2500.
          if ((AIncludedAccountIds ?? "") == (SysUtils.EmptyStr ?? "") && ExcludedAccountOccurrences == 0 && (AExcludedAccountIds ?? "") != (SysUtils.EmptyStr ?? ""))
            IncludedAccountOccurrences = 1;
        }
      }

      /// <summary>
      /// Maps a 1-based position in a text whose line breaks were collapsed to one placeholder
      /// character back to the position in the original text. Each placeholder stood for a
      /// two-character line break, so the caller adds the number of placeholders before the
      /// position. In "100\r\n200x" the 'x' is at 9. In the collapsed text it is at 8, one
      /// placeholder comes before it, and 8 + 1 = 9.
      /// </summary>
      internal static int AIncorporatedControlCharactersBeforeErrorPosition([In] string AAccountIds, int APosition)
      {
        uint PosStringReplace;
        int result = 0;
        // Only the characters before the given position are counted.
        string TempStr = Borland.Delphi.Units.System.Copy(AAccountIds, 1, APosition - 1);
        PosStringReplace = (uint)Borland.Delphi.Units.System.Pos("\u0001", TempStr);
        if (PosStringReplace != 0)
          do
          {
            // The empty flag set replaces only the first match, so each pass removes one
            // placeholder and adds one to the count.
            TempStr = SysUtils.StringReplace(TempStr, "\u0001", " ", new TReplaceFlags() { });
            PosStringReplace = (uint)Borland.Delphi.Units.System.Pos("\u0001", TempStr);
            result++;
          } while (PosStringReplace != 0);
        return result;
      }

      /// <summary>
      /// Syntax check of one list that the caller has already prepared, with line breaks as
      /// placeholders and a trailing space. The checks run in a fixed order, and the first failure
      /// returns its code, the offending text and two positions: the 1-based position in the
      /// prepared text, and that position plus the placeholders before it, for placing a cursor in
      /// the original text. Later checks rely on earlier ones. For example, the interval-order
      /// check reads the characters beside each dash because the dash checks have already found
      /// digits there.
      /// </summary>
      internal static TValidateAccountIdListErrorCode ValidateAccountIdListInternal([In] string AAccountIds, out string ErrorText, out int ErrorPositionWhenDescribing, out int ErrorPositionWhenPlacingCursor)
      {
        int IndexOfAccountIdsToCheck;
        bool LLeftConditionTrue, LRightConditionTrue, LIsErrorNumberChar;
        int CurrentPosition;
        TValidateAccountIdListErrorCode result = TValidateAccountIdListErrorCode.vailecSucceeded;
        ErrorText = SysUtils.EmptyStr;
        ErrorPositionWhenDescribing = 0;
        ErrorPositionWhenPlacingCursor = 0;
        // Text made only of spaces counts as empty. For an empty input, the caller's appended
        // space alone gives this result.
        if ((SysUtils.Trim(AAccountIds) ?? "") == (SysUtils.EmptyStr ?? ""))
          result = TValidateAccountIdListErrorCode.vailecEmpty;
        else
        {
          const int FIRST_CHAR_POS = 1;
          int LENGTH_OF_ACCOUNTS = AAccountIds == null ? 0 : AAccountIds.Length;
          // Allowed characters are digits, space, comma, dash, both parentheses and the line-break
          // placeholder. The first other character is returned as the error text.
          for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Check characters
            if (Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition - 1].ToString(), "0123456789 ,-()" + '\u0001') == 0)
            {
              result = TValidateAccountIdListErrorCode.vailecInvalidCharacter;
              ErrorText = AAccountIds[CurrentPosition - 1].ToString();
              ErrorPositionWhenDescribing = CurrentPosition;
              ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
              return result;
            }

          // Depth of open parentheses while scanning from left to right. Only one level is
          // allowed.
          int ParenthesesCounter = 0;

          for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Check parentheses count
          {
            if (AAccountIds[CurrentPosition - 1] == '(')
              ParenthesesCounter++;
            else if (AAccountIds[CurrentPosition - 1] == ')')
              ParenthesesCounter--;
            // Depth 2 means a '(' was opened inside another. The error points at the '(' before
            // the current one, found by walking back. In "(100(200)" the depth reaches 2 at the
            // '(' in position 5, and the walk back from 4 finds the '(' at position 1.
            if (ParenthesesCounter > 1)
            {
              result = TValidateAccountIdListErrorCode.vailecExcludedAccountsBeginningDelimiterWithoutEndDelimiter;
              IndexOfAccountIdsToCheck = CurrentPosition - 1;
              if (IndexOfAccountIdsToCheck >= FIRST_CHAR_POS)
                do
                {
                  if (AAccountIds[IndexOfAccountIdsToCheck - 1] == '(')
                  {
                    ErrorText = ('(').ToString();
                    ErrorPositionWhenDescribing = IndexOfAccountIdsToCheck;
                    ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                    break;
                  }
                  else
                    IndexOfAccountIdsToCheck--;
                } while (IndexOfAccountIdsToCheck != 0);
              return result;
            }
            else if (ParenthesesCounter < 0)
            {
              // A ')' with no open '(' takes the depth below 0 and is reported at its own
              // position.
              result = TValidateAccountIdListErrorCode.vailecExcludedAccountsEndDelimiterWithoutBeginningDelimiter;
              ErrorText = (')').ToString();
              ErrorPositionWhenDescribing = CurrentPosition;
              ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
              return result;
            }
          }

          // A positive depth after the scan means some '(' was not closed. The last '(' in the
          // text is reported, found by walking back from the end.
          if (ParenthesesCounter != 0)
          {
            result = TValidateAccountIdListErrorCode.vailecExcludedAccountsBeginningDelimiterWithoutEndDelimiter;
            IndexOfAccountIdsToCheck = AAccountIds == null ? 0 : AAccountIds.Length;
            if (IndexOfAccountIdsToCheck >= FIRST_CHAR_POS)
              do
              {
                if (AAccountIds[IndexOfAccountIdsToCheck - 1] == '(')
                {
                  ErrorText = ('(').ToString();
                  ErrorPositionWhenDescribing = IndexOfAccountIdsToCheck;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  break;
                }
                else
                  IndexOfAccountIdsToCheck--;
              } while (IndexOfAccountIdsToCheck != 0);
          }
          else
          {
            // Each dash needs a digit on its left and on its right, looking past at most one space
            // or line break. A dash in the first position has no left neighbour and fails at once.
            // "100 - 200" passes, but "100 , -200" fails on the left because the character past
            // the space is a comma.
            for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Check interval symbols without numbers
              if (AAccountIds[CurrentPosition - 1] == '-')
              {
                LLeftConditionTrue = false;
                string LLeftConditionAccountIdTemp;
                if (CurrentPosition != FIRST_CHAR_POS)
                {
                  LLeftConditionAccountIdTemp = AAccountIds[CurrentPosition - 1 - 1].ToString();
                  if (CurrentPosition > FIRST_CHAR_POS + 1)
                  {
                    if ((LLeftConditionAccountIdTemp ?? "") == (" " ?? "") || (LLeftConditionAccountIdTemp ?? "") == ('\u0001' + SysUtils.EmptyStr))
                      LLeftConditionAccountIdTemp = AAccountIds[CurrentPosition - FIRST_CHAR_POS - 1 - 1].ToString();
                  }
                  LLeftConditionTrue = Borland.Delphi.Units.System.Pos(LLeftConditionAccountIdTemp, "0123456789") > 0;
                }
                if (!LLeftConditionTrue)
                {
                  result = TValidateAccountIdListErrorCode.vailecAccountIntervalSymbolWithoutAnAccountBeforeIt;
                  ErrorText = ('-').ToString();
                  ErrorPositionWhenDescribing = CurrentPosition;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  return result;
                }
                string LRightConditionAccountIdTemp = Borland.Delphi.Units.System.Copy(AAccountIds, CurrentPosition + 1, 1);
                if ((LRightConditionAccountIdTemp ?? "") == (" " ?? "") || (LRightConditionAccountIdTemp ?? "") == ('\u0001' + SysUtils.EmptyStr))
                  LRightConditionAccountIdTemp = Borland.Delphi.Units.System.Copy(AAccountIds, CurrentPosition + 2, 1);
                LRightConditionTrue = Borland.Delphi.Units.System.Pos(LRightConditionAccountIdTemp, "0123456789") > 0;
                if (!LRightConditionTrue)
                {
                  result = TValidateAccountIdListErrorCode.vailecAccountIntervalSymbolWithoutAnAccountAfterIt;
                  ErrorText = ('-').ToString();
                  ErrorPositionWhenDescribing = CurrentPosition;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  return result;
                }
              }

            // A digit run may not have a dash on both sides, as the middle id in "100-200-300"
            // does. For each run, a dash just before it (past one space or line break) is
            // remembered. If a dash also follows the run's end, the error is raised with the run's
            // digits as the error text.
            bool CharIsIncluded;
            int BeginningNumberPosition;
            bool BeginningSeparatorSymbolInBetween;

            CharIsIncluded = false;
            BeginningNumberPosition = -1;
            BeginningSeparatorSymbolInBetween = false;
            for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Check interval symbols on two sides of an account
            {
              bool TempCharIsIncluded = Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition - 1].ToString(), "0123456789") > 0;
              // BeginningNumberPosition marks the first digit of the current run and is reset to
              // −1 at every non-digit, so it always points into the run being read.
              if (TempCharIsIncluded && BeginningNumberPosition == -1)
                BeginningNumberPosition = CurrentPosition;
              if (TempCharIsIncluded && !CharIsIncluded)
              {
                BeginningSeparatorSymbolInBetween = false;
                if (CurrentPosition != FIRST_CHAR_POS)
                {
                  string BeginningSeparatorSymbolInBetweenString = AAccountIds[CurrentPosition - 1 - 1].ToString();
                  if (CurrentPosition > FIRST_CHAR_POS + 1)
                  {
                    if ((BeginningSeparatorSymbolInBetweenString ?? "") == (" " ?? "") || (BeginningSeparatorSymbolInBetweenString ?? "") == ('\u0001' + SysUtils.EmptyStr))
                      BeginningSeparatorSymbolInBetweenString = AAccountIds[CurrentPosition - FIRST_CHAR_POS - 1 - 1].ToString();
                  }
                  BeginningSeparatorSymbolInBetween = (BeginningSeparatorSymbolInBetweenString ?? "") == ('-').ToString();
                }
              }
              if (CharIsIncluded && !TempCharIsIncluded)
              {
                string LeftIntervalSymbolAccount = AAccountIds[CurrentPosition - 1].ToString();
                if ((LeftIntervalSymbolAccount ?? "") == (" " ?? "") || (LeftIntervalSymbolAccount ?? "") == ('\u0001' + SysUtils.EmptyStr))
                  LeftIntervalSymbolAccount = Borland.Delphi.Units.System.Copy(AAccountIds, CurrentPosition + 1, 1);
                bool RightIntervalSymbolInBetween = (LeftIntervalSymbolAccount ?? "") == ('-').ToString();
                bool LeftIntervalSymbolInBetween = BeginningSeparatorSymbolInBetween;
                if (LeftIntervalSymbolInBetween && RightIntervalSymbolInBetween)
                {
                  result = TValidateAccountIdListErrorCode.vailecAccountIntervalSymbolsOnBothSidesOfAnAccount;
                  ErrorText = Borland.Delphi.Units.System.Copy(AAccountIds, BeginningNumberPosition, CurrentPosition - BeginningNumberPosition);
                  ErrorPositionWhenDescribing = BeginningNumberPosition;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  return result;
                }
              }
              if (!TempCharIsIncluded)
                BeginningNumberPosition = -1;
              CharIsIncluded = TempCharIsIncluded;
            }

            CharIsIncluded = false;
            BeginningNumberPosition = -1;
            // Two digit runs separated only by a space are two accounts without a separator. At
            // the end of each run, the next character, or the one after a space, must be a comma,
            // dash, parenthesis or line break. For "100 200" the error text is "100" and the
            // position is the character right after it.
            for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Check that two accounts not directly after each other
            {
              bool TempCharIsIncluded = Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition - 1].ToString(), "0123456789") > 0;
              if (TempCharIsIncluded && BeginningNumberPosition == -1)
                BeginningNumberPosition = CurrentPosition;
              if (CharIsIncluded && !TempCharIsIncluded)
              {
                // The run that ends just before the appended trailing space has its end at the
                // last position, so it has nothing after it to check and is skipped.
                if (CurrentPosition != AAccountIds.Length)
                {
                  string RightValidCharacterAccountIdTemp = AAccountIds[CurrentPosition - 1].ToString();
                  if ((RightValidCharacterAccountIdTemp ?? "") == (" " ?? ""))
                    RightValidCharacterAccountIdTemp = AAccountIds[CurrentPosition + 1 - 1].ToString();
                  bool RightValidCharacterAccountIdInBetween = RightValidCharacterAccountIdTemp == ("," + SysUtils.EmptyStr) || RightValidCharacterAccountIdTemp == ("-" + SysUtils.EmptyStr) || RightValidCharacterAccountIdTemp == ("(" + SysUtils.EmptyStr) || RightValidCharacterAccountIdTemp == (")" + SysUtils.EmptyStr) || RightValidCharacterAccountIdTemp == ('\u0001' + SysUtils.EmptyStr);
                  LIsErrorNumberChar = !RightValidCharacterAccountIdInBetween;
                  if (LIsErrorNumberChar)
                  {
                    result = TValidateAccountIdListErrorCode.vailecTwoAccountsDirectlyAfterEachOther;
                    ErrorText = Borland.Delphi.Units.System.Copy(AAccountIds, BeginningNumberPosition, CurrentPosition - BeginningNumberPosition);
                    ErrorPositionWhenDescribing = CurrentPosition; // Två kontonr som står bredvid varandra
                    ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing); // Framför andra kontonumret
                    return result;
                  }
                }
              }
              if (!TempCharIsIncluded)
                BeginningNumberPosition = -1;
              CharIsIncluded = TempCharIsIncluded;
            }

            CharIsIncluded = false;
            BeginningNumberPosition = -1;
            // Each digit run must have 3 to 9 digits. "12" or "1234567890" gives an
            // invalid-account error at the run's first digit. The end of a run is seen at the next
            // non-digit, which the appended space supplies for a run at the very end.
            for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Number of characters
            {
              bool TempCharIsIncluded = Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition - 1].ToString(), "0123456789") > 0;
              if (TempCharIsIncluded && BeginningNumberPosition == -1)
                BeginningNumberPosition = CurrentPosition;
              if (CharIsIncluded && !TempCharIsIncluded)
              {
                if (CurrentPosition - BeginningNumberPosition < 3 || CurrentPosition - BeginningNumberPosition > 9)
                {
                  result = TValidateAccountIdListErrorCode.vailecInvalidAccountId;
                  ErrorText = Borland.Delphi.Units.System.Copy(AAccountIds, BeginningNumberPosition, CurrentPosition - BeginningNumberPosition);
                  ErrorPositionWhenDescribing = BeginningNumberPosition;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  return result;
                }
              }
              if (!TempCharIsIncluded)
                BeginningNumberPosition = -1;
              CharIsIncluded = TempCharIsIncluded;
            }

            // Each interval must be ascending. Account2EndPosition is declared outside the loop,
            // so it keeps its last value if no non-digit follows. The appended trailing space
            // provides that non-digit.
            int Account2EndPosition = 0;
            for (CurrentPosition = FIRST_CHAR_POS; CurrentPosition <= LENGTH_OF_ACCOUNTS; CurrentPosition++) // Check the order of the two accounts in an interval
              if (AAccountIds[CurrentPosition - 1] == '-')
              {
                int Account1EndPosition;
                // One space or line break on either side of the dash is skipped, as in the dash
                // checks above, which have already found a digit there.
                if (AAccountIds[CurrentPosition - 1 - 1] != ' ' && AAccountIds[CurrentPosition - 1 - 1] != '\u0001')
                  Account1EndPosition = CurrentPosition - 1;
                else
                  Account1EndPosition = CurrentPosition - 2;

                // If the walk back finds no non-digit, the first id starts at position 1.
                int Account1BeginningPosition = 1;
                for (int CurrentPosition2 = Account1EndPosition; CurrentPosition2 >= FIRST_CHAR_POS; CurrentPosition2--)
                  if (Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition2 - 1].ToString(), "0123456789") == 0)
                  {
                    Account1BeginningPosition = CurrentPosition2 + 1;
                    break;
                  }

                string Account1 = Borland.Delphi.Units.System.Copy(AAccountIds, Account1BeginningPosition, Account1EndPosition - Account1BeginningPosition + 1);

                int Account2BeginningPosition;
                if (AAccountIds[CurrentPosition + 1 - 1] != ' ' && AAccountIds[CurrentPosition + 1 - 1] != '\u0001')
                  Account2BeginningPosition = CurrentPosition + 1;
                else
                  Account2BeginningPosition = CurrentPosition + 2;

                // The second id extends to the first non-digit after its start.
                for (int CurrentPosition2 = Account2BeginningPosition; CurrentPosition2 <= LENGTH_OF_ACCOUNTS; CurrentPosition2++)
                  if (Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition2 - 1].ToString(), "0123456789") == 0)
                  {
                    Account2EndPosition = CurrentPosition2 - 1;
                    break;
                  }

                string Account2 = Borland.Delphi.Units.System.Copy(AAccountIds, Account2BeginningPosition, Account2EndPosition - Account2BeginningPosition + 1);

                int Account1Length = Account1 == null ? 0 : Account1.Length;
                int Account2Length = Account2 == null ? 0 : Account2.Length;
                string Account1ToCompare = Account1;
                string Account2ToCompare = Account2;
                // The shorter id is left-padded with spaces so that the ordinal comparison is
                // numeric. "999-1000" compares " 999" with "1000" and passes. "2999-2000" fails,
                // with the first id as the error text.
                if (Account1Length < Account2Length)
                  Account1ToCompare = Borland.Delphi.Units.System.StringOfChar(' ', Account2Length - Account1Length) + Account1ToCompare;
                else if (Account1Length > Account2Length)
                  Account2ToCompare = Borland.Delphi.Units.System.StringOfChar(' ', Account1Length - Account2Length) + Account2ToCompare;

                // Equal ids such as "100-100" are reported at the second id, and a descending pair
                // at the first. Break ends the scan, and the result is returned after it.
                if ((Account1 ?? "") == (Account2 ?? ""))
                {
                  result = TValidateAccountIdListErrorCode.vailecFirstAccountIdEqualToSecondAccountIdInInterval;
                  ErrorText = Account1;
                  ErrorPositionWhenDescribing = Account2BeginningPosition;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  break;
                }
                else if (string.CompareOrdinal(Account1ToCompare ?? "", Account2ToCompare ?? "") > 0)
                {
                  result = TValidateAccountIdListErrorCode.vailecFirstAccountIdGreatherThanSecondAccountIdInInterval;
                  ErrorText = Account1;
                  ErrorPositionWhenDescribing = Account1BeginningPosition;
                  ErrorPositionWhenPlacingCursor = ErrorPositionWhenDescribing + AIncorporatedControlCharactersBeforeErrorPosition(AAccountIds, ErrorPositionWhenDescribing);
                  break;
                }
              }
          }
        }
        return result;
      }

      /// <summary>
      /// True when a digit run of exactly ANumberOfDigits digits occurs. A run is measured only
      /// when a non-digit follows it, so a run at the very end of the string is not counted. The
      /// validation path appends a space so that the last id is seen. In "100,2000 " with length 4,
      /// the run starting at 5 ends at the space in position 9, and 9 − 5 = 4 gives true.
      /// </summary>
      internal static bool AccountIdListContainsAccountIdsOfCertainLength([In] string AAccountIds, int ANumberOfDigits)
      {
        bool result = false;
        bool AccountIdIsValidNumberThisTime;
        int CurrentPosition;
        int BeginningAccountIdPosition = -1;
        bool AccountIdIsValidNumberNextTime = false;
        var currentPosition = 1;

        var length = AAccountIds == null ? 0 : AAccountIds.Length;

        for (CurrentPosition = currentPosition; CurrentPosition <= length; CurrentPosition++)
        {
          AccountIdIsValidNumberThisTime = Borland.Delphi.Units.System.Pos(AAccountIds[CurrentPosition - 1].ToString(), "0123456789") > 0;
          if (AccountIdIsValidNumberThisTime && BeginningAccountIdPosition == -1)
            BeginningAccountIdPosition = CurrentPosition;
          // The first condition means the previous character was a digit and this one is not, so a
          // run has just ended here.
          if (AccountIdIsValidNumberNextTime && !AccountIdIsValidNumberThisTime && (CurrentPosition - BeginningAccountIdPosition == ANumberOfDigits))
          {
            result = true;
            break;
          }
          else if (!AccountIdIsValidNumberThisTime)
            BeginningAccountIdPosition = -1;
          AccountIdIsValidNumberNextTime = AccountIdIsValidNumberThisTime;
        }
        return result;
      }

      /// <summary>
      /// Smallest id length present, tried from 3 upward. 12 is returned when no length from 3 to
      /// 11 is found, which includes text with no digits.
      /// </summary>
      internal static uint ShortestAccountIdLengthInAccountIdsList([In] string AAccountIds)
      {
        uint result;
        if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 3))
          result = 3;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 4))
          result = 4;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 5))
          result = 5;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 6))
          result = 6;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 7))
          result = 7;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 8))
          result = 8;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 9))
          result = 9;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 10))
          result = 10;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 11))
          result = 11;
        else
          result = 12;
        return result;
      }

      /// <summary>
      /// Largest id length present, tried from 12 downward. 3 is returned when no length from 4 to
      /// 12 is found.
      /// </summary>
      internal static uint LongestAccountIdLengthInAccountIdsList([In] string AAccountIds)
      {
        uint result;
        if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 12))
          result = 12;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 11))
          result = 11;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 10))
          result = 10;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 9))
          result = 9;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 8))
          result = 8;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 7))
          result = 7;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 6))
          result = 6;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 5))
          result = 5;
        else if (AccountIdListContainsAccountIdsOfCertainLength(AAccountIds, 4))
          result = 4;
        else
          result = 3;
        return result;
      }

      /// <summary>
      /// Equal shortest and longest lengths mean every id has one length. Text without digit runs
      /// gets 12 and 3 and so returns false.
      /// </summary>
      internal static bool AccountIdListContainsOnlyAccountsOfOneLength([In] string AAccountIds)
      {
        return ShortestAccountIdLengthInAccountIdsList(AAccountIds) == LongestAccountIdLengthInAccountIdsList(AAccountIds);
      }

      /// <summary>
      /// Walks left from just before the given position. Reaching a '(' first means the position
      /// lies inside parentheses, and gives false. Reaching a ')' or the start of the text gives
      /// true. In "1000 (2500, 2600)", position 13 (the "2600") finds the '(' at 6 and returns
      /// false.
      /// </summary>
      internal static bool AccountIdIsLastInListingForCertainAccount([In] string AAccountIds, int AAccountIdPosition)
      {
        int CurrentPosition;
        bool result = true;
        CurrentPosition = AAccountIdPosition - 1;
        if (CurrentPosition >= 1)
          do
          {
            if (AAccountIds[CurrentPosition - 1] == '(')
            {
              result = false;
              break;
            }
            if (AAccountIds[CurrentPosition - 1] == ')')
              break;
            CurrentPosition--;
          } while (CurrentPosition != 0);
        return result;
      }

      /// <summary>
      /// Finds the 1-based position of an id written outside parentheses, used to place the cursor
      /// on a duplicated included id. Line breaks are collapsed to placeholders and bordered
      /// patterns are tried in a fixed order: the whole list, the id at the very start followed by
      /// a separator, the id with a space, dash or line break before it and a comma, dash or line
      /// break after it, and finally the id at the very end. Pos reports only the first match of
      /// each pattern.
      /// </summary>
      internal static bool AccountIdListContainsAccount([In] string AAccountId, [In] string AAccountIds, out int AccountIdPosition)
      {
        bool result = false;
        AccountIdPosition = 0;
        string TempAccountList = SysUtils.Trim(SysUtils.StringReplace(AAccountIds, "\r\n", "\u0001", ReplaceAll));
        int TempAccountListLength = TempAccountList == null ? 0 : TempAccountList.Length;
        if ((AAccountId ?? "") == (TempAccountList ?? ""))
        {
          AccountIdPosition = 1;
          result = true;
        }
        if (!result)
        {
          // Only position 1 is accepted. Anywhere else, "1000," could be the tail of "21000,".
          AccountIdPosition = Borland.Delphi.Units.System.Pos(AAccountId + ",", TempAccountList);
          if (AccountIdPosition == 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(AAccountId + "-", TempAccountList);
          if (AccountIdPosition == 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(AAccountId + '\u0001', TempAccountList);
          if (AccountIdPosition == 1)
            result = true;
        }
        if (!result)
        {
          // Pos gives 0 when the pattern is absent, so adding 1 turns "not found" into 1. A match
          // gives the position of the id itself, just after the prefix character, and is at least
          // 2. A match inside parentheses is rejected.
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + ",", TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + "-", TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("-" + AAccountId + ",", TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("-" + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + ",", TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + "-", TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1 && AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          // At the end of the list, Copy takes the character before the id plus the id, Length(id)
          // + 1 characters from position length − Length(id). For list "100, 2000" and id "2000",
          // Copy from 5 for 5 characters gives " 2000", and the position is 9 − 4 + 1 = 6.
          if ((Borland.Delphi.Units.System.Copy(TempAccountList, TempAccountListLength - (AAccountId == null ? 0 : AAccountId.Length), (AAccountId == null ? 0 : AAccountId.Length) + 1) ?? "") == (" " + AAccountId))
          {
            AccountIdPosition = TempAccountListLength - (AAccountId == null ? 0 : AAccountId.Length) + 1;
            result = true;
          }
        }
        if (!result)
        {
          if ((Borland.Delphi.Units.System.Copy(TempAccountList, TempAccountListLength - (AAccountId == null ? 0 : AAccountId.Length), (AAccountId == null ? 0 : AAccountId.Length) + 1) ?? "") == ("-" + AAccountId))
          {
            AccountIdPosition = TempAccountListLength - (AAccountId == null ? 0 : AAccountId.Length) + 1;
            result = true;
          }
        }
        if (!result)
        {
          if ((Borland.Delphi.Units.System.Copy(TempAccountList, TempAccountListLength - (AAccountId == null ? 0 : AAccountId.Length), (AAccountId == null ? 0 : AAccountId.Length) + 1) ?? "") == ('\u0001' + AAccountId))
          {
            AccountIdPosition = TempAccountListLength - (AAccountId == null ? 0 : AAccountId.Length) + 1;
            result = true;
          }
        }
        return result;
      }

      /// <summary>
      /// Counterpart for excluded ids: finds the position of an id inside parentheses, used to
      /// place the cursor on an exclusion error. Patterns that begin with '(' or end with ')', and
      /// the dash-then-comma pattern, are accepted wherever they are found. The others count only
      /// when the walk back reaches a '(' first.
      /// </summary>
      internal static bool AccountIdListContainsAccountInParantheses([In] string AAccountId, [In] string AAccountIds, out int AccountIdPosition)
      {
        bool result = false;
        string TempAccountList = SysUtils.Trim(SysUtils.StringReplace(AAccountIds, "\r\n", "\u0001", ReplaceAll));
        // Same + 1 convention as in AccountIdListContainsAccount: 1 means not found, and any other
        // value is the position of the id just after the '('.
        AccountIdPosition = Borland.Delphi.Units.System.Pos("(" + AAccountId + ")", TempAccountList) + 1;
        if (AccountIdPosition != 1)
          result = true;
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("(" + AAccountId + ",", TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("(" + AAccountId + "-", TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("(" + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + ",", TempAccountList) + 1;
          // Here the parenthesis test is negated compared with AccountIdListContainsAccount, so a
          // space-bordered id counts only inside parentheses.
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + "-", TempAccountList) + 1;
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("-" + AAccountId + ",", TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("-" + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + ",", TempAccountList) + 1;
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + "-", TempAccountList) + 1;
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + '\u0001', TempAccountList) + 1;
          if (AccountIdPosition != 1 && !AccountIdIsLastInListingForCertainAccount(TempAccountList, AccountIdPosition))
            result = true;
        }
        if (!result)
        {
          // A ')' right after the id already places it inside parentheses, so no walk back is
          // needed.
          AccountIdPosition = Borland.Delphi.Units.System.Pos(" " + AAccountId + ")", TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos("-" + AAccountId + ")", TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        if (!result)
        {
          AccountIdPosition = Borland.Delphi.Units.System.Pos('\u0001' + AAccountId + ")", TempAccountList) + 1;
          if (AccountIdPosition != 1)
            result = true;
        }
        return result;
      }

      /// <summary>
      /// Validates a main list and an optional contra list. Each is first checked for syntax. A
      /// list that passes is split into included and excluded parts, and every zero-padded three-
      /// and four-digit id, plus every five-digit id when ACheckAccountIdsWithFiveDigitsThisTime is
      /// set, is looked up in it. Only lengths that occur in one of the lists are enumerated. This
      /// finds ids excluded without being included, ids included or excluded more than once, and,
      /// for the contra list, ids included in both lists. The position of the id found is then
      /// looked up.
      /// </summary>
      public static void ValidateAccountIdList([In] string AAccountIds, out TValidateAccountIdListErrorCode ErrorCodeForAccountIds, out string ErrorTextForAccountIds, out int ErrorPositionWhenDescribingForAccountIds, out int ErrorPositionWhenPlacingCursorForAccountIds, [In] string AContraAccountIds, out TValidateAccountIdListErrorCode ErrorCodeForContraAccountIds, out string ErrorTextForContraAccountIds, out int ErrorPositionWhenDescribingForContraAccountIds, out int ErrorPositionWhenPlacingCursorForContraAccountIds, bool ACheckAccountIdsWithFiveDigitsThisTime = true)
      {
        string IncludedAccountIdsTemp = default, ExcludedAccountIdsTemp = default, ContraIncludedAccountIdsTemp = default, ContraExcludedAccountIdsTemp = default;
        uint LIncludedAccountIdOccurences = 0, LExcludedAccountIdOccurences = 0;
        uint LContraIncludedAccountIdOccurences, LContraExcludedAccountIdOccurences;
        // An empty contra string means there is no contra list. Its outputs then report success,
        // but it takes no part in the occurrence checks.
        bool LContraAccountIdsAreToBeValidated = (AContraAccountIds ?? "") != ("");
        // Line breaks become one placeholder character so that every check sees single-character
        // separators. The trailing space makes sure the last digit run is followed by a non-digit,
        // which the run scans need in order to see it.
        string LAccountIdsToValidate = SysUtils.StringReplace(AAccountIds, "\r\n", "\u0001", ReplaceAll) + " ";
        ErrorCodeForAccountIds = ValidateAccountIdListInternal(LAccountIdsToValidate, out ErrorTextForAccountIds, out ErrorPositionWhenDescribingForAccountIds, out ErrorPositionWhenPlacingCursorForAccountIds);
        bool AccountIdsWasProperErrorCode = ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecSucceeded;
        string LContraAccountIdsToValidate = default;
        bool ContraAccountIdsWasProperErrorCode;
        if (LContraAccountIdsAreToBeValidated)
        {
          LContraAccountIdsToValidate = SysUtils.StringReplace(AContraAccountIds, "\r\n", "\u0001", ReplaceAll) + " ";
          ErrorCodeForContraAccountIds = ValidateAccountIdListInternal(LContraAccountIdsToValidate, out ErrorTextForContraAccountIds, out ErrorPositionWhenDescribingForContraAccountIds, out ErrorPositionWhenPlacingCursorForContraAccountIds);
          ContraAccountIdsWasProperErrorCode = ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecSucceeded;
        }
        else
        {
          // ContraAccountIdsWasProperErrorCode stays false here, so an absent contra list is
          // skipped below exactly like one that failed its syntax check.
          ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecSucceeded;
          ErrorTextForContraAccountIds = SysUtils.EmptyStr;
          ErrorPositionWhenDescribingForContraAccountIds = 0;
          ErrorPositionWhenPlacingCursorForContraAccountIds = 0;
          ContraAccountIdsWasProperErrorCode = false;
        }

        // Function to check valid number and account occurrences

        if (AccountIdsWasProperErrorCode || ContraAccountIdsWasProperErrorCode)
        {
          // Only a list that passed the syntax check gets length statistics and a split. Otherwise
          // its flags stay false and its length 0, so the loops below leave that list out.
          bool LAccountIdsContainsAccountLengthOfThree, LAccountIdsContainsAccountLengthOfFour, LAccountIdsContainsAccountLengthOfFive;
          uint LAccountIdVariableLength;
          bool LAccountIdsContainsOnlyOneAccountIdLength;
          if (AccountIdsWasProperErrorCode)
          {
            // The length flags decide which enumeration passes run, the shortest length sets the
            // scanner's jump, and the one-length flag allows the fixed-position scanner. All are
            // measured on the whole prepared text, excluded ids included. The split uses the raw
            // text, because SplitAccountIdListInTwoLists handles line breaks itself.
            LAccountIdsContainsAccountLengthOfThree = AccountIdListContainsAccountIdsOfCertainLength(LAccountIdsToValidate, 3);
            LAccountIdsContainsAccountLengthOfFour = AccountIdListContainsAccountIdsOfCertainLength(LAccountIdsToValidate, 4);
            LAccountIdsContainsAccountLengthOfFive = AccountIdListContainsAccountIdsOfCertainLength(LAccountIdsToValidate, 5);
            LAccountIdVariableLength = ShortestAccountIdLengthInAccountIdsList(LAccountIdsToValidate);
            LAccountIdsContainsOnlyOneAccountIdLength = AccountIdListContainsOnlyAccountsOfOneLength(LAccountIdsToValidate);
            SplitAccountIdListInTwoLists(AAccountIds, out IncludedAccountIdsTemp, out ExcludedAccountIdsTemp);
          }
          else
          {
            LAccountIdsContainsAccountLengthOfThree = false;
            LAccountIdsContainsAccountLengthOfFour = false;
            LAccountIdsContainsAccountLengthOfFive = false;
            LAccountIdVariableLength = 0;
            LAccountIdsContainsOnlyOneAccountIdLength = false;
          }
          bool LContraAccountIdsContainsAccountLengthOfThree, LContraAccountIdsContainsAccountLengthOfFour, LContraAccountIdsContainsAccountLengthOfFive;
          uint LContraAccountIdVariableLength;
          bool LContraAccountIdsContainsOnlyOneAccountIdLength;
          if (ContraAccountIdsWasProperErrorCode)
          {
            LContraAccountIdsContainsAccountLengthOfThree = AccountIdListContainsAccountIdsOfCertainLength(LContraAccountIdsToValidate, 3);
            LContraAccountIdsContainsAccountLengthOfFour = AccountIdListContainsAccountIdsOfCertainLength(LContraAccountIdsToValidate, 4);
            LContraAccountIdsContainsAccountLengthOfFive = AccountIdListContainsAccountIdsOfCertainLength(LContraAccountIdsToValidate, 5);
            LContraAccountIdVariableLength = ShortestAccountIdLengthInAccountIdsList(LContraAccountIdsToValidate);
            LContraAccountIdsContainsOnlyOneAccountIdLength = AccountIdListContainsOnlyAccountsOfOneLength(LContraAccountIdsToValidate);
            SplitAccountIdListInTwoLists(AContraAccountIds, out ContraIncludedAccountIdsTemp, out ContraExcludedAccountIdsTemp);
          }
          else
          {
            LContraAccountIdsContainsAccountLengthOfThree = false;
            LContraAccountIdsContainsAccountLengthOfFour = false;
            LContraAccountIdsContainsAccountLengthOfFive = false;
            LContraAccountIdVariableLength = 0;
            LContraAccountIdsContainsOnlyOneAccountIdLength = false;
          }

          // The current cursor is saved before it may be changed, so that the finally block can
          // put it back.
          TCursor PrevCursor = Borland.Vcl.Units.Forms.Screen.Cursor;

          // Enumerating five-digit ids means 100000 lookups per list, so an hourglass cursor is
          // shown. The finally block tests the same condition, so it restores the cursor exactly
          // when this changed it.
          if (LAccountIdsContainsAccountLengthOfFive && AccountIdsWasProperErrorCode || LContraAccountIdsContainsAccountLengthOfFive && ContraAccountIdsWasProperErrorCode)
          {
            if (ACheckAccountIdsWithFiveDigitsThisTime)
              Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
          }

          try
          {
            bool LAccountIdsOnlyOneLengthThisTime, LContraAccountIdsOnlyOneLengthThisTime;

            // Funtion for testing each possible account with three digits in listing.
            if (LAccountIdsContainsAccountLengthOfThree && AccountIdsWasProperErrorCode || LContraAccountIdsContainsAccountLengthOfThree && ContraAccountIdsWasProperErrorCode)
            {
              // The fixed-position scanner is chosen only when every id in the list has the length
              // being enumerated.
              if (AccountIdsWasProperErrorCode)
                LAccountIdsOnlyOneLengthThisTime = LAccountIdsContainsOnlyOneAccountIdLength && LAccountIdVariableLength == 3;
              else
                LAccountIdsOnlyOneLengthThisTime = false;
              if (ContraAccountIdsWasProperErrorCode)
                LContraAccountIdsOnlyOneLengthThisTime = LContraAccountIdsContainsOnlyOneAccountIdLength && LContraAccountIdVariableLength == 3;
              else
                LContraAccountIdsOnlyOneLengthThisTime = false;

              // Ids 000 to 999 are zero-padded to three digits, so 7 becomes "007" and 42 becomes
              // "042". This keeps them the same width as three-digit list entries in the ordinal
              // comparisons.
              for (int LAccountId = 0; LAccountId <= 999; LAccountId++)
              {
                string LAccountIdString = SysUtils.IntToStr(LAccountId);
                if (LAccountId < 100)
                  LAccountIdString = Borland.Delphi.Units.System.StringOfChar('0', 3 - (LAccountIdString == null ? 0 : LAccountIdString.Length)) + LAccountIdString;

                if (AccountIdsWasProperErrorCode)
                {
                  // Each id is counted in the main split lists without the early stop, because
                  // counts above 1 are findings.
                  AccountInAccountIdListOccurrence(LAccountIdString, IncludedAccountIdsTemp, ExcludedAccountIdsTemp, out LIncludedAccountIdOccurences, out LExcludedAccountIdOccurences, LAccountIdVariableLength, LAccountIdsOnlyOneLengthThisTime, false);
                  // An id that is excluded but not included, where the included part is non-empty,
                  // replaces any other code. The loop ends once the contra list either is not
                  // being checked or has the same finding. Otherwise it continues so that the
                  // contra list still gets its checks.
                  if (LExcludedAccountIdOccurences != 0 && LIncludedAccountIdOccurences == 0 && (IncludedAccountIdsTemp ?? "") != (SysUtils.EmptyStr ?? "") && ErrorCodeForAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                  {
                    ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded;
                    ErrorTextForAccountIds = LAccountIdString;
                    if (ContraAccountIdsWasProperErrorCode == false || ContraAccountIdsWasProperErrorCode && ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                      break;
                  }
                  else if (LIncludedAccountIdOccurences > 1 && (ErrorCodeForAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds > TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes))
                  {
                    // The code is replaced only when it lies outside the range from
                    // excluded-without-included to included-multiple-times in the enum's declared
                    // order. A code already in that range, such as an earlier duplicate, is kept.
                    ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes;
                    ErrorTextForAccountIds = LAccountIdString;
                  }
                  else if (LExcludedAccountIdOccurences > 1 && (ErrorCodeForAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds > TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes))
                  {
                    // Duplicate exclusions follow the same rule, with the range ending at
                    // excluded-multiple-times.
                    ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes;
                    ErrorTextForAccountIds = LAccountIdString;
                  }
                }
                if (ContraAccountIdsWasProperErrorCode)
                {
                  // The contra list gets the same checks, and its break condition mirrors the main
                  // one.
                  AccountInAccountIdListOccurrence(LAccountIdString, ContraIncludedAccountIdsTemp, ContraExcludedAccountIdsTemp, out LContraIncludedAccountIdOccurences, out LContraExcludedAccountIdOccurences, LContraAccountIdVariableLength, LContraAccountIdsOnlyOneLengthThisTime, false);
                  if (LContraExcludedAccountIdOccurences != 0 && LContraIncludedAccountIdOccurences == 0 && (ContraIncludedAccountIdsTemp ?? "") != (SysUtils.EmptyStr ?? "") && ErrorCodeForContraAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                  {
                    ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded;
                    ErrorTextForContraAccountIds = LAccountIdString;
                    if (AccountIdsWasProperErrorCode == false || AccountIdsWasProperErrorCode && ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                      break;
                  }
                  else if (LContraIncludedAccountIdOccurences > 1 && (ErrorCodeForContraAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds > TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes))
                  {
                    ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes;
                    ErrorTextForContraAccountIds = LAccountIdString;
                  }
                  else if (LContraExcludedAccountIdOccurences > 1 && (ErrorCodeForContraAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds > TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes))
                  {
                    ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes;
                    ErrorTextForContraAccountIds = LAccountIdString;
                  }
                  else if (LIncludedAccountIdOccurences != 0 && LContraIncludedAccountIdOccurences != 0 && LExcludedAccountIdOccurences == 0 && LContraExcludedAccountIdOccurences == 0 && ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecSucceeded)
                  {
                    // The main list's counts come from this iteration only if the main list was
                    // split, hence this test. An id included, and not excluded, in both lists is
                    // recorded once, as the contra list's error, while the contra code is still
                    // success.
                    if (AccountIdsWasProperErrorCode)
                    {
                      ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists;
                      ErrorTextForContraAccountIds = LAccountIdString;
                    }
                  }
                }
              }
            }

            // Funtion for testing each possible account with four digits in listing.
            if (LAccountIdsContainsAccountLengthOfFour && AccountIdsWasProperErrorCode && ErrorCodeForAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || LContraAccountIdsContainsAccountLengthOfFour && ContraAccountIdsWasProperErrorCode && ErrorCodeForContraAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
            {
              // For a list that already has an excluded-without-included error, the four-digit
              // pass is skipped. The body repeats the three-digit pass with four-digit ids: 0 to
              // 999 are zero-padded and 1000 to 9999 are used as they are.
              if (AccountIdsWasProperErrorCode)
                LAccountIdsOnlyOneLengthThisTime = LAccountIdsContainsOnlyOneAccountIdLength && LAccountIdVariableLength == 4;
              else
                LAccountIdsOnlyOneLengthThisTime = false;
              if (ContraAccountIdsWasProperErrorCode)
                LContraAccountIdsOnlyOneLengthThisTime = LContraAccountIdsContainsOnlyOneAccountIdLength && LContraAccountIdVariableLength == 4;
              else
                LContraAccountIdsOnlyOneLengthThisTime = false;

              for (int LAccountId = 0; LAccountId <= 9999; LAccountId++)
              {
                string LAccountIdString = SysUtils.IntToStr(LAccountId);
                if (LAccountId < 1000)
                  LAccountIdString = Borland.Delphi.Units.System.StringOfChar('0', 4 - (LAccountIdString == null ? 0 : LAccountIdString.Length)) + LAccountIdString;
                if (AccountIdsWasProperErrorCode)
                {
                  AccountInAccountIdListOccurrence(LAccountIdString, IncludedAccountIdsTemp, ExcludedAccountIdsTemp, out LIncludedAccountIdOccurences, out LExcludedAccountIdOccurences, LAccountIdVariableLength, LAccountIdsOnlyOneLengthThisTime, false);
                  if (LExcludedAccountIdOccurences != 0 && LIncludedAccountIdOccurences == 0 && (IncludedAccountIdsTemp ?? "") != (SysUtils.EmptyStr ?? "") && ErrorCodeForAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                  {
                    ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded;
                    ErrorTextForAccountIds = LAccountIdString;
                    if (ContraAccountIdsWasProperErrorCode == false || ContraAccountIdsWasProperErrorCode && ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                      break;
                  }
                  else if (LIncludedAccountIdOccurences > 1 && (ErrorCodeForAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds > TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes))
                  {
                    ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes;
                    ErrorTextForAccountIds = LAccountIdString;
                  }
                  else if (LExcludedAccountIdOccurences > 1 && (ErrorCodeForAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds > TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes))
                  {
                    ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes;
                    ErrorTextForAccountIds = LAccountIdString;
                  }
                }
                if (ContraAccountIdsWasProperErrorCode)
                {
                  AccountInAccountIdListOccurrence(LAccountIdString, ContraIncludedAccountIdsTemp, ContraExcludedAccountIdsTemp, out LContraIncludedAccountIdOccurences, out LContraExcludedAccountIdOccurences, LContraAccountIdVariableLength, LContraAccountIdsOnlyOneLengthThisTime, false);
                  if (LContraExcludedAccountIdOccurences != 0 && LContraIncludedAccountIdOccurences == 0 && (ContraIncludedAccountIdsTemp ?? "") != (SysUtils.EmptyStr ?? "") && ErrorCodeForContraAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                  {
                    ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded;
                    ErrorTextForContraAccountIds = LAccountIdString;
                    if (AccountIdsWasProperErrorCode == false || AccountIdsWasProperErrorCode && ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                      break;
                  }
                  else if (LContraIncludedAccountIdOccurences > 1 && (ErrorCodeForContraAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds > TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes))
                  {
                    ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes;
                    ErrorTextForContraAccountIds = LAccountIdString;
                  }
                  else if (LContraExcludedAccountIdOccurences > 1 && (ErrorCodeForContraAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds > TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes))
                  {
                    ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes;
                    ErrorTextForContraAccountIds = LAccountIdString;
                  }
                  else if (LIncludedAccountIdOccurences != 0 && LContraIncludedAccountIdOccurences != 0 && LExcludedAccountIdOccurences == 0 && LContraExcludedAccountIdOccurences == 0 && ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecSucceeded)
                  {
                    if (AccountIdsWasProperErrorCode)
                    {
                      ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists;
                      ErrorTextForContraAccountIds = LAccountIdString;
                    }
                  }
                }
              }
            }

            // Funtion for testing each possible account with five digits beginning with zero.
            if (LAccountIdsContainsAccountLengthOfFive && AccountIdsWasProperErrorCode && ErrorCodeForAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || LContraAccountIdsContainsAccountLengthOfFive && ContraAccountIdsWasProperErrorCode && ErrorCodeForContraAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
            {
              // Five-digit ids are enumerated only when the caller asks for it. Otherwise
              // five-digit ids in the lists get no occurrence checks.
              if (ACheckAccountIdsWithFiveDigitsThisTime)
              {
                if (AccountIdsWasProperErrorCode)
                  LAccountIdsOnlyOneLengthThisTime = LAccountIdsContainsOnlyOneAccountIdLength && LAccountIdVariableLength == 5;
                else
                  LAccountIdsOnlyOneLengthThisTime = false;
                if (ContraAccountIdsWasProperErrorCode)
                  LContraAccountIdsOnlyOneLengthThisTime = LContraAccountIdsContainsOnlyOneAccountIdLength && LContraAccountIdVariableLength == 5;
                else
                  LContraAccountIdsOnlyOneLengthThisTime = false;

                for (int LAccountId = 0; LAccountId <= 99999; LAccountId++)
                {
                  string LAccountIdString;
                  // Padding to five digits: 12345 stays as it is, 1234 becomes "01234" and 42
                  // becomes "00042".
                  if (LAccountId >= 10000)
                    LAccountIdString = SysUtils.IntToStr(LAccountId);
                  else if (LAccountId >= 1000)
                    LAccountIdString = "0" + SysUtils.IntToStr(LAccountId);
                  else
                  {
                    LAccountIdString = SysUtils.IntToStr(LAccountId);
                    LAccountIdString = Borland.Delphi.Units.System.StringOfChar('0', 5 - (LAccountIdString == null ? 0 : LAccountIdString.Length)) + LAccountIdString;
                  }

                  if (AccountIdsWasProperErrorCode)
                  {
                    // The same lookup and error rules as in the shorter passes, using the
                    // five-digit strings.
                    AccountInAccountIdListOccurrence(LAccountIdString, IncludedAccountIdsTemp, ExcludedAccountIdsTemp, out LIncludedAccountIdOccurences, out LExcludedAccountIdOccurences, LAccountIdVariableLength, LAccountIdsOnlyOneLengthThisTime, false);
                    if (LExcludedAccountIdOccurences != 0 && LIncludedAccountIdOccurences == 0 && (IncludedAccountIdsTemp ?? "") != (SysUtils.EmptyStr ?? "") && ErrorCodeForAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                    {
                      ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded;
                      ErrorTextForAccountIds = LAccountIdString;
                      if (ContraAccountIdsWasProperErrorCode == false || ContraAccountIdsWasProperErrorCode && ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                        break;
                    }
                    else if (LIncludedAccountIdOccurences > 1 && (ErrorCodeForAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds > TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes))
                    {
                      ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes;
                      ErrorTextForAccountIds = LAccountIdString;
                    }
                    else if (LExcludedAccountIdOccurences > 1 && (ErrorCodeForAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds > TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes))
                    {
                      ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes;
                      ErrorTextForAccountIds = LAccountIdString;
                    }
                  }
                  if (ContraAccountIdsWasProperErrorCode)
                  {
                    AccountInAccountIdListOccurrence(LAccountIdString, ContraIncludedAccountIdsTemp, ContraExcludedAccountIdsTemp, out LContraIncludedAccountIdOccurences, out LContraExcludedAccountIdOccurences, LContraAccountIdVariableLength, LContraAccountIdsOnlyOneLengthThisTime, false);
                    if (LContraExcludedAccountIdOccurences != 0 && LContraIncludedAccountIdOccurences == 0 && (ContraIncludedAccountIdsTemp ?? "") != (SysUtils.EmptyStr ?? "") && ErrorCodeForContraAccountIds != TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                    {
                      ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded;
                      ErrorTextForContraAccountIds = LAccountIdString;
                      if (AccountIdsWasProperErrorCode == false || AccountIdsWasProperErrorCode && ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded)
                        break;
                    }
                    else if (LContraIncludedAccountIdOccurences > 1 && (ErrorCodeForContraAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds > TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes))
                    {
                      ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes;
                      ErrorTextForContraAccountIds = LAccountIdString;
                    }
                    else if (LContraExcludedAccountIdOccurences > 1 && (ErrorCodeForContraAccountIds < TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds > TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes))
                    {
                      ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes;
                      ErrorTextForContraAccountIds = LAccountIdString;
                    }
                    else if (LIncludedAccountIdOccurences != 0 && LContraIncludedAccountIdOccurences != 0 && LExcludedAccountIdOccurences == 0 && LContraExcludedAccountIdOccurences == 0 && ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecSucceeded)
                    {
                      if (AccountIdsWasProperErrorCode)
                      {
                        ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists;
                        ErrorTextForContraAccountIds = LAccountIdString;
                      }
                    }
                  }
                }
              }
            }

            // Only the id text was recorded during enumeration, so its position is looked up
            // afterwards in the raw text. A duplicate inclusion is searched for outside
            // parentheses, and exclusion errors inside them. The position is then converted for
            // the cursor by counting placeholders before it. If none of the patterns finds the id,
            // the positions stay as the syntax check set them.
            if (AccountIdsWasProperErrorCode)
            {
              // Positions from ErrorCodeForAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes
              if (ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes)
              {
                string LAccount = ErrorTextForAccountIds;
                if (AccountIdListContainsAccount(LAccount, AAccountIds, out int LAccountPosition))
                {
                  ErrorPositionWhenDescribingForAccountIds = LAccountPosition;
                  ErrorPositionWhenPlacingCursorForAccountIds = ErrorPositionWhenDescribingForAccountIds + AIncorporatedControlCharactersBeforeErrorPosition(LAccountIdsToValidate, ErrorPositionWhenDescribingForAccountIds);
                }
              }
              else if (ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes)
              {
                string LAccount = ErrorTextForAccountIds;
                if (AccountIdListContainsAccountInParantheses(LAccount, AAccountIds, out int LAccountPosition))
                {
                  ErrorPositionWhenDescribingForAccountIds = LAccountPosition;
                  ErrorPositionWhenPlacingCursorForAccountIds = ErrorPositionWhenDescribingForAccountIds + AIncorporatedControlCharactersBeforeErrorPosition(LAccountIdsToValidate, ErrorPositionWhenDescribingForAccountIds);
                }
              }
            }
            // For the contra list, an id included in both lists is located as an included id of
            // the contra list.
            if (ContraAccountIdsWasProperErrorCode)
            {
              // Positions from ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes and ErrorCodeForContraAccountIds = TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists
              if (ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes || ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists)
              {
                string LAccount = ErrorTextForContraAccountIds;
                if (AccountIdListContainsAccount(LAccount, AContraAccountIds, out int LAccountPosition))
                {
                  ErrorPositionWhenDescribingForContraAccountIds = LAccountPosition;
                  ErrorPositionWhenPlacingCursorForContraAccountIds = ErrorPositionWhenDescribingForContraAccountIds + AIncorporatedControlCharactersBeforeErrorPosition(LContraAccountIdsToValidate, ErrorPositionWhenDescribingForContraAccountIds);
                }
              }
              else if (ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded || ErrorCodeForContraAccountIds == TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes)
              {
                string LAccount = ErrorTextForContraAccountIds;
                if (AccountIdListContainsAccountInParantheses(LAccount, AContraAccountIds, out int LAccountPosition))
                {
                  ErrorPositionWhenDescribingForContraAccountIds = LAccountPosition;
                  ErrorPositionWhenPlacingCursorForContraAccountIds = ErrorPositionWhenDescribingForContraAccountIds + AIncorporatedControlCharactersBeforeErrorPosition(LContraAccountIdsToValidate, ErrorPositionWhenDescribingForContraAccountIds);
                }
              }
            }
          }
          finally
          {
            // Restores the cursor under the same condition that changed it, also when an exception
            // leaves the loops.
            if (LAccountIdsContainsAccountLengthOfFive && AccountIdsWasProperErrorCode || LContraAccountIdsContainsAccountLengthOfFive && ContraAccountIdsWasProperErrorCode)
            {
              if (ACheckAccountIdsWithFiveDigitsThisTime)
                Borland.Vcl.Units.Forms.Screen.Cursor = PrevCursor;
            }
          }
        }
      }

      /// <summary>
      /// True when the id counts as included and is not excluded. The included count can also come
      /// from an empty included list with the id not excluded. Both lists must be in the
      /// comma-terminated form from SplitAccountIdListInTwoLists. The jump of 3 assumes every id
      /// has at least three digits, the minimum the validator accepts. The early stop ends each
      /// scan at its first match.
      /// </summary>
      public static bool IsAccountIdInList([In] string AAccountId, [In] string AIncludedAccountIds, [In] string AExcludedAccountIds)
      {
        bool result;
        AccountInAccountIdListOccurrence(AAccountId, AIncludedAccountIds, AExcludedAccountIds, out uint LIncludedAccountIdOccurences, out uint LExcludedAccountIdOccurences, 3, false, true);
        result = LIncludedAccountIdOccurences != 0 && LExcludedAccountIdOccurences == 0;
        return result;
      }

      /// <summary>
      /// Takes the list text from AccountIdsToUseInQuestion with the application's data provider,
      /// splits it into included and excluded lists and tests the id against them.
      /// </summary>
      public static bool IsAccountIdInList(ITaNotifyApp AppData, [In] string AAccountId, [In] TAccountIdList AAccountIds)
      {
        bool result;
        string LAccountIdsForQuestion = AAccountIds.AccountIdsToUseInQuestion(AppData.GetDataProvider(), false);
        SplitAccountIdListInTwoLists(LAccountIdsForQuestion, out string LIncludedAccountIds, out string LExcludedAccountIds);
        result = IsAccountIdInList(AAccountId, LIncludedAccountIds, LExcludedAccountIds);
        return result;
      }

      /// <summary>
      /// Takes the text from AccountIdsToUseInQuestion with the application's data provider and
      /// applies the string test.
      /// </summary>
      public static bool AccountIdListContainsOnlyOneAccount(ITaNotifyApp AppData, [In] TAccountIdList AAccountIds)
      {
        return AccountIdListContainsOnlyOneAccount(AAccountIds.AccountIdsToUseInQuestion(AppData.GetDataProvider(), false));
      }

      /// <summary>
      /// A list for which HasFields is true is not treated as a single account. Otherwise its
      /// AccountIds text is tested.
      /// </summary>
      public static bool AccountIdListContainsOnlyOneAccount([In] TAccountIdList AAccountIds)
      {
        bool result;
        if (AAccountIds.HasFields())
          result = false;
        else
          result = AccountIdListContainsOnlyOneAccount(AAccountIds.AccountIds);
        return result;
      }

      /// <summary>
      /// True for non-empty text that contains no comma, dash or line break.
      /// </summary>
      public static bool AccountIdListContainsOnlyOneAccount([In] string AAccountIds)
      {
        return !(Borland.Delphi.Units.System.Pos(",", AAccountIds) != 0 || Borland.Delphi.Units.System.Pos("-", AAccountIds) != 0 || Borland.Delphi.Units.System.Pos("\r\n", AAccountIds) != 0 || (AAccountIds ?? "") == (SysUtils.EmptyStr ?? ""));
      }

      /// <summary>
      /// For a report, the text from AccountIdsToUseInQuestion with its flag set to true is
      /// returned. Otherwise the list's own GetAsText is returned.
      /// </summary>
      public static string AccountIdListToText(bool ShowInReport, ITaNotifyApp TaNotifyApp, TAccountIdList AccountIds)
      {
        string result;
        if (ShowInReport)
          result = AccountIds.AccountIdsToUseInQuestion(TaNotifyApp.GetDataProvider(), true);
        else
          result = AccountIds.GetAsText();
        return result;
      }

      /// <summary>
      /// Runs the class constructors of the listed types, so their static state is set up before
      /// this class's members are used.
      /// </summary>
      static SuperAccountIdExpressionUnit()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SuperAccountIdExpressionUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
      }
    }
  }
}
