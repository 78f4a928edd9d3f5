/*
 * Turns values into the text written to a SIE file and writes that text to a stream.
 * PrepareStringForWriting is the main path for text fields: it turns control characters into
 * spaces with ReplaceWhiteSpacesThatNotAreSpaceWithSpace and quotes the result with
 * SurroundWithDoubleQuotes when needed. It then optionally converts the text from the ANSI to the
 * OEM code page, either one character at a time or as a whole after a code-page check.
 * AdjustForCRCCalculation undoes that quoting and escaping, dates and amounts have their own
 * formatters, and IsValidTaxYearForSRUCodes checks a year against financial years looked up
 * through an accounts manager. The class keeps no state, and every method is static.
 */
namespace SieWriterMiscellaneousRoutinesUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	public class TMiscRoutines
	{
		/// <param name="AString">
		/// [IN]
		/// </param>
		internal static string AnsiToOemStr([In] string AString)
		{
			string result = AString;
			StringBuilder stringBuilder = new StringBuilder();
			// Windows.AnsiToOem fills the builder with the converted text, and the value returned
			// is whatever the builder holds afterwards.
			Windows.AnsiToOem(AString, stringBuilder);
			result = stringBuilder.ToString();
			return result;
		}

		/// <param name="AString">
		/// [IN]
		/// </param>
		internal static string ChangeEveryCharacterOneByOneToOem([In] string AString)
		{
			string result = SysUtils.EmptyStr;
			// A null input gives length 0, so the loop is skipped and EmptyStr is returned.
			int length = (AString == null) ? 0 : AString.Length;
			for (int index = 1; index <= length; index++)
			{
				string character = AString[index - 1].ToString();
				// Each character is handled on its own: depending on this membership test against
				// a literal, it is either passed through AnsiToOemStr or appended unchanged.
				if (!StrUtils.ContainsStr("", character))
				{
					result += SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AnsiToOemStr(character);
				} else {
					result += character;
				}
			}
			return result;
		}

		/// <param name="AString">
		/// [IN]
		/// </param>
		internal static bool CharactersIndicatingWrongCodePageButNotCorrectCodePageExist([In] string AString)
		{
			bool correctCodePageCharacterFound = false;
			bool wrongCodePageCharacterFound = false;
			int index = 1;
			do
			{
				// First scan: the string is upper-cased with the user locale and searched for each
				// of Å, Ä, Ö, Æ and Ø in turn, with index running 1 to 5 and the loop ending at 6
				// or on the first hit.
				if (StrUtils.ContainsStr(SysUtils.UpperCase(AString, TLocaleOptions.loUserLocale), "ÅÄÖÆØ"[index - 1].ToString()))
				{
					correctCodePageCharacterFound = true;
					break;
				}
				index++;
			}
			while (index != 6);
			// The second scan, over ten positions of another literal, runs only when none of those
			// five letters was found, and it is case-sensitive because AString is not upper-cased
			// here.
			if (!correctCodePageCharacterFound)
			{
				index = 1;
				do
				{
					if (StrUtils.ContainsStr(AString, ""[index - 1].ToString()))
					{
						wrongCodePageCharacterFound = true;
						break;
					}
					index++;
				}
				while (index != 11);
			}
			// True only when the second scan found a match and the first found none, so any of the
			// five letters makes the result false.
			return wrongCodePageCharacterFound && !correctCodePageCharacterFound;
		}

		/// <param name="AString">
		/// [IN]
		/// </param>
		internal static string ReplaceWhiteSpacesThatNotAreSpaceWithSpace([In] string AString)
		{
			string text = AString;
			int length = (text == null) ? 0 : text.Length;
			for (int index = 1; index <= length; index++)
			{
				// Any character below code 32, such as tab, CR or LF, becomes a space; the length
				// never changes, so the loop bound computed above stays valid.
				if (text[index - 1] < 32)
				{
					text = text.Remove(index - 1, 1).Insert(index - 1, " ");
				}
			}
			return text;
		}

		/// <param name="AString">
		/// [IN]
		/// </param>
		internal static string SurroundWithDoubleQuotes([In] string AString)
		{
			string text = AString;
			if (!string.IsNullOrEmpty(text))
			{
				// An existing backslash-quote pair is first split by a space, so the escaping
				// below gives, for example, ab\"c, then ab\ "c, then ab\ \"c.
				if (StrUtils.ContainsText(text, "\\\""))
				{
					text = SysUtils.StringReplace(text, "\\\"", "\\ \"", TReplaceFlags.rfReplaceAll);
				}
				// A trailing backslash gets a space after it, so it does not sit directly before
				// the closing quote added below.
				if (text[text.Length - 1] == '\\')
				{
					text += " ";
				}
				text = SysUtils.StringReplace(text, "\"", "\\\"", TReplaceFlags.rfReplaceAll);
			}
			// Null or empty input skips the escaping and yields just two double quotes; for
			// example, say "hi" becomes "say \"hi\"".
			text = "\"" + text + "\"";
			return text;
		}

		/// <param name="AString">
		/// [IN]
		/// </param>
		/// <param name="AAnsiInsteadOfOem">
		/// [IN]
		/// </param>
		/// <param name="AStringBelongsToLineThatCanContainAccountingObjects">
		/// [IN]
		/// </param>
		/// <param name="ATryToCorrectCodePageMixture">
		/// [IN]
		/// </param>
		public static string PrepareStringForWriting([In] string AString, bool AAnsiInsteadOfOem, [Optional, DefaultParameterValue(true)] bool AStringBelongsToLineThatCanContainAccountingObjects, [Optional, DefaultParameterValue(true)] bool ATryToCorrectCodePageMixture)
		{
			string text = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.ReplaceWhiteSpacesThatNotAreSpaceWithSpace(AString);
			// Quoting is needed for an empty result, for any space or double quote, and for braces
			// only when the line can hold accounting objects; because control characters were just
			// turned into spaces, a string that held a tab is quoted too.
			if (string.IsNullOrEmpty(text) || StrUtils.ContainsText(text, " ") || StrUtils.ContainsText(text, "\"") || AStringBelongsToLineThatCanContainAccountingObjects && (StrUtils.ContainsText(text, "{") || StrUtils.ContainsText(text, "}")))
			{
				text = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.SurroundWithDoubleQuotes(text);
			}
			// With AAnsiInsteadOfOem the text stays ANSI. Otherwise ATryToCorrectCodePageMixture
			// selects per-character conversion; without it, the whole string is converted only
			// when the code-page check returns false, and a true result leaves the text
			// unconverted.
			if (!AAnsiInsteadOfOem)
			{
				if (ATryToCorrectCodePageMixture)
				{
					text = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.ChangeEveryCharacterOneByOneToOem(text);
				} else if (!SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.CharactersIndicatingWrongCodePageButNotCorrectCodePageExist(text))
				{
					text = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AnsiToOemStr(text);
				}
			}
			return text;
		}

		/// <param name="AString">
		/// [IN]
		/// </param>
		public static string AdjustForCRCCalculation([In] string AString)
		{
			string text = AString;
			if (!string.IsNullOrEmpty(AString))
			{
				// A leading double quote makes the method drop both the first and the last
				// character. A string that is a single quote character gives EmptyStr.
				if (AString[0] == '"')
				{
					text = (AString.Length >= 2) ? AString.Substring(1, AString.Length - 2) : SysUtils.EmptyStr;
				}
				// Escaped quotes become plain quotes again, so "a\"b" gives a"b; any spaces that
				// SurroundWithDoubleQuotes inserted stay in the text.
				text = SysUtils.StringReplace(text, "\\\"", "\"", TReplaceFlags.rfReplaceAll);
			}
			return text;
		}

		/// <param name="S">
		/// [IN]
		/// </param>
		/// <param name="AString">
		/// [IN]
		/// </param>
		public static void WriteTextFile(TStream S, [In] string AString)
		{
			// Both writers pass the text straight to TStreamHelper; WriteLineTextFile uses its
			// line variant.
			CyveviaSystemUtils.TStreamHelper.WriteText(S, AString);
		}

		/// <param name="S">
		/// [IN]
		/// </param>
		/// <param name="AString">
		/// [IN]
		/// </param>
		public static void WriteLineTextFile(TStream S, [In] string AString)
		{
			CyveviaSystemUtils.TStreamHelper.WriteTextLine(S, AString);
		}

		/// <param name="ADate">
		/// [DATE] [IN]
		/// </param>
		public static string DateToDateStrInSieFile([TDate] TDateTime ADate)
		{
			string result = default(string);
			// A zero TDateTime gives an empty string, and any other date is written as eight
			// digits of year, month and day; "yyyymmdd" has no slash or colon, so
			// QuoteDateTimeSeparators leaves it unchanged.
			if (ADate == (TDateTime)0)
			{
				result = "";
			} else {
				SysUtils.DateTimeToString(ref result, SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.QuoteDateTimeSeparators("yyyymmdd"), ADate);
			}
			return result;
		}

		/// <param name="AAmount">
		/// [IN]
		/// </param>
		public static string AmountToAmountStrInSieFile(Currency AAmount, out string ASpacesBeforeAmount, out string ASpacesAfterAmount)
		{
			ASpacesAfterAmount = SysUtils.EmptyStr;
			// Fixed format with two decimals uses the locale's decimal separator, which the lines
			// below replace with a period at the third position from the end.
			string text = SysUtils.FloatToStrF((double) AAmount, TFloatFormat.ffFixed, 18, 2);
			int length = (text == null) ? 0 : text.Length;
			// ASpacesBeforeAmount pads the amount to 13 characters and is empty when the text is
			// already that long or longer.
			ASpacesBeforeAmount = "              ".Substring(0, System.Math.Max(0, checked(13 - length)));
			int separatorPosition = checked(length - 2);
			text = text.Remove(separatorPosition - 1, 1).Insert(separatorPosition - 1, ".");
			// Whole amounts lose the separator and both decimals, and three trailing spaces take
			// their place, so the width is unchanged. Example with a comma separator: 12 gives
			// "12,00" (length 5), eight leading spaces, "12.00" and then "12" plus three spaces,
			// while 1234.5 gives "1234.50" with six leading spaces and no trailing spaces.
			if (text.Substring(checked(length - 2), 2) == "00")
			{
				text = text.Substring(0, checked(length - 3));
				ASpacesAfterAmount = "   ";
			}
			return text;
		}

		/// <param name="AYear">
		/// [IN]
		/// </param>
		/// <param name="ABeginDate">
		/// [DATE] [IN]
		/// </param>
		/// <param name="AEndDate">
		/// [DATE] [IN]
		/// </param>
		/// <param name="AAccountsManager">
		/// [IN]
		/// </param>
		public static bool IsValidTaxYearForSRUCodes(int AYear, [TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate, AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager)
		{
			bool result = false;
			// The first valid year is the year after the end of the financial year beginning on
			// ABeginDate, and the last is the year after the end of the one ending on AEndDate,
			// both inclusive. For example, financial years ending in N and N+2 allow N+1 to N+3.
			// If either financial year is not found, the result is false.
			AccountsManagerInterfaceUnit.IFinancialYear financialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByBeginDate(ABeginDate, AAccountsManager);
			if (financialYear != null)
			{
				int firstTaxYear = checked((int) (DateUtils.YearOf(financialYear.GetEndDate()) + 1L));
				financialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(AEndDate, AAccountsManager);
				if (financialYear != null)
				{
					int lastTaxYear = checked((int) (DateUtils.YearOf(financialYear.GetEndDate()) + 1L));
					if (AYear >= firstTaxYear && AYear <= lastTaxYear)
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <param name="ADateFormat">
		/// [IN]
		/// </param>
		private static string QuoteDateTimeSeparators([In] string ADateFormat)
		{
			// Slashes and colons are put in single quotes so DateTimeToString writes them
			// literally instead of as the locale's date and time separators.
			string text = SysUtils.StringReplace(ADateFormat, "/", "'/'", TReplaceFlags.rfReplaceAll);
			text = SysUtils.StringReplace(text, ":", "':'", TReplaceFlags.rfReplaceAll);
			return text;
		}
	}
}
