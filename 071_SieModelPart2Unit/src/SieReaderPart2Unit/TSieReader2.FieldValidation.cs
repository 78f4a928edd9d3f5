/*
 * Static checks and normalizers for single text fields of SIE input. Each takes the raw text of
 * one field and either says whether it fits a format or returns a reformatted string. Many trim
 * the text and compare it against a comma-delimited list or a numeric range. The numeric code
 * checks catch conversion exceptions, so malformed text yields false. Several read reader state
 * through Self, such as the expected SIE types, the special account and SRU lists, and the model's
 * account and financial-year collections. IsValidAccountNumber also writes state, adding a message
 * and setting FAtLeastOneAccountNumberIsTooLong.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Data;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Controls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.DbGrids;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Mask;
using System.Runtime.CompilerServices;

namespace SieReaderPart2Unit
{
	public partial class TSieReader2 : System.IDisposable
	{

/// <summary>
/// Pads a year-and-month period to yyyymm. The pattern p is fixed here, so the year is always read
/// from the first four characters and the month from the next two. Example: " 20243 " trims to
/// "20243", giving year 2024 and month "3", which becomes "03", so the result is "202403". The
/// month is not range-checked, and non-numeric text makes StrToInt throw out of this method.
/// </summary>
private static string NormalizePeriod([In] string APeriod)
		{
			string Result = default(string);
			ushort ty = 0;
			ushort tm = 0;
			string p = "yyyymm";

			string MyPeriod = Borland.Vcl.Units.SysUtils.Trim(APeriod);

			string YearStr = default(string);
			string MonthStr = default(string);
			if (Borland.Delphi.Units.System.Pos("yyyy", p) != 0)
			{
				ty = checked((ushort) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.StrUtils.MidStr(MyPeriod, Borland.Delphi.Units.System.Pos("yyyy", p), 4)));
			}
			else
			{
				ty = checked((ushort) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.StrUtils.MidStr(MyPeriod, Borland.Delphi.Units.System.Pos("yy", p), 2)));
				ty = checked((ushort) SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(ty));
			}
			YearStr = Borland.Vcl.Units.SysUtils.IntToStr(ty);
			if (Borland.Delphi.Units.System.Pos("yyyy", p) != 0)
			{
				// MidStr starting at YearStr.Length keeps the last four characters of the prefixed
				// string, which left-pads short years: year 5 gives "0005", and 2024 stays "2024".
				YearStr = Borland.Vcl.Units.StrUtils.MidStr("000" + YearStr, YearStr.Length, 4);
				p = Borland.Vcl.Units.SysUtils.StringReplace(p, "yyyy", YearStr, 0);
			}
			else
			{
				YearStr = Borland.Vcl.Units.StrUtils.MidStr("0" + YearStr, YearStr.Length, 2);
				p = Borland.Vcl.Units.SysUtils.StringReplace(p, "yy", YearStr, 0);
			}
			// The month is read after p's year placeholder has been replaced, so "mm" is found at
			// position 5.
			tm = checked((ushort) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.StrUtils.MidStr(MyPeriod, Borland.Delphi.Units.System.Pos("mm", p), 2)));
			MonthStr = Borland.Vcl.Units.SysUtils.IntToStr(tm);
			// Uses the same padding trick as the year: month 3 becomes "03".
			MonthStr = Borland.Vcl.Units.StrUtils.MidStr("0" + MonthStr, MonthStr.Length, 2);

			p = Borland.Vcl.Units.SysUtils.StringReplace(p, "mm", MonthStr, 0);
			Result = p;

			return Result;
		}

		/// <summary>
		/// True only when the text is a valid year number, the model has a financial-year
		/// collection, and that collection holds the year after conversion from SIE numbering to
		/// the model's numbering. A missing collection yields false rather than an error.
		/// </summary>
		private static bool YearNumberExists([In] TSieReader2 Self, [In] string AYearNumber)
		{
			bool Result = default(bool);
			if (Self.IsValidYearNumber(AYearNumber) && Self.FSieModel.FinancialYearCollection != null)
			{
				Result = Self.FSieModel.FinancialYearCollection.FinancialYearExists(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.ConvertSieYearNumberToSieModelYearNumber(Borland.Vcl.Units.SysUtils.StrToInt(AYearNumber)));
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// True only if the account is found and has a non-empty name. A missing collection or a
		/// missing account also yields false.
		/// </summary>
		private static bool AccountNameExists([In] TSieReader2 Self, [In] string AAccountNumber)
		{
			SieModelPart2Unit.TAccount A = default(SieModelPart2Unit.TAccount);

			bool Result = false;
			if (Self.FSieModel.AccountCollection != null)
			{
				A = Self.FSieModel.AccountCollection.FindAccountById(AAccountNumber);
				if (A != null && !string.IsNullOrEmpty(A.AccountName))
				{
					Result = true;
				}
			}
			return Result;
		}

		private static void AddAutomaticAccountName([In] TSieReader2 Self, [In] string AAccountNumber)
		{
			Self.FSieModel.AddAccountName(AAccountNumber, SieStringsUnit.Units.SieStringsUnit.NameToGiveToAutomaticAddedAccountsStr, true);
		}

		/// <summary>
		/// Accepts a non-negative numeric account of 3 to 9 characters, or an entry in the special
		/// account list. When FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues is set,
		/// the list is consulted only for text that converts to a number. Otherwise it is consulted
		/// for any text that failed the numeric test.
		/// </summary>
		private static bool IsValidAccountNumber([In] TSieReader2 Self, [In] string AAccountNumber)
		{
			bool Result = false;
			long ty = 0;

			string MyAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);


			// A leading '$' is excluded because StrToInt64 reads it as a hexadecimal prefix.
			if (!string.IsNullOrEmpty(MyAccountNumber) && MyAccountNumber[0] != '$')
			{
				try
				{
					ty = Borland.Vcl.Units.SysUtils.StrToInt64(MyAccountNumber);
					// && binds tighter than ||, so this reads as (non-negative and 3..9
					// characters) or (restricted flag and listed special number). For example,
					// "0123" passes and "12" fails here.
					if (ty >= 0 && (MyAccountNumber.Length >= 3 && MyAccountNumber.Length <= 9) || Self.FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues && Self.IsAllowedSpecialAccountNumber(AAccountNumber, true))
					{
						Result = true;
					}
				}
				catch (Exception)
				{
				}
			}

			if (!Result && !Self.FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues)
			{
				Result = Self.IsAllowedSpecialAccountNumber(AAccountNumber, true);
			}


			// A non-negative number of at least 3 characters reaches this point only when it is
			// longer than 9, since 3 to 9 characters would have passed above. For example,
			// "1234567890" adds one message with length "10". Once the flag is set, no further
			// such messages are added.
			if (!Result && !Self.FAtLeastOneAccountNumberIsTooLong && !string.IsNullOrEmpty(MyAccountNumber) && MyAccountNumber[0] != '$')
			{
				try
				{
					ty = Borland.Vcl.Units.SysUtils.StrToInt64(MyAccountNumber);
					if (ty >= 0)
					{
						if (MyAccountNumber.Length >= 3)
						{
							Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcAccountNumberIsTooLong, new string[] { MyAccountNumber, Borland.Vcl.Units.SysUtils.IntToStr(MyAccountNumber.Length) });
							Self.FAtLeastOneAccountNumberIsTooLong = true;
						}
					}
				}
				catch (Exception)
				{
				}
			}
			return Result;
		}

		/// <summary>
		/// The trimmed, upper-cased value is wrapped in commas and looked up in ",T,S,I,K,", so "t"
		/// passes and "" (which becomes ",,") fails. The second test rejects any comma in the
		/// input, which would otherwise let "T,S" match as ",T,S,".
		/// </summary>
		private static bool IsValidAccountType([In] string AAccountType)
		{
			bool Result = default(bool);
			if (Borland.Delphi.Units.System.Pos("," + Borland.Vcl.Units.SysUtils.UpperCase(Borland.Vcl.Units.SysUtils.Trim(AAccountType), Borland.Vcl.TLocaleOptions.loUserLocale) + ",", ",T,S,I,K,") == 0 || Borland.Delphi.Units.System.Pos(",", AAccountType) != 0)
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		private static bool IsValidChartOfAccountsType([In] string AChartOfAccountsType)
		{
			bool Result = default(bool);
			if (Borland.Vcl.Units.SysUtils.Trim(",BAS95" + ",BAS96" + ",EUBAS97" + ",BAS2000" + ",").Length >= 1 && Borland.Vcl.Units.SysUtils.Trim(",BAS95" + ",BAS96" + ",EUBAS97" + ",BAS2000" + ",").Length <= 30)
			{
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Compares the raw value without trimming or upper-casing, so " AB" and "ab" fail. An
		/// empty value becomes ",," and fails.
		/// </summary>
		private static bool IsValidCompanyType([In] string ACompanyType)
		{
			bool Result = default(bool);
			if (!Borland.Vcl.Units.StrUtils.ContainsStr(",AB,E,HB,KB,EK,KHF,BRF,BF,SF,I,S,FL,BAB,MB,SB,BFL,FAB,OFB,SE,SCE,TSF,X,", "," + ACompanyType + ",") || Borland.Vcl.Units.StrUtils.ContainsStr(ACompanyType, ","))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Accepts 0 through 9999999 inclusive. Empty or whitespace-only text and a leading '$' are
		/// rejected before conversion, and any conversion exception is caught and yields false.
		/// </summary>
		private static bool IsValidSNICode([In] string ASNICode)
		{
			int ty = 0;
			bool Result = false;
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ASNICode)) && Borland.Vcl.Units.StrUtils.MidStr(Borland.Vcl.Units.SysUtils.Trim(ASNICode), 1, 1) != "$")
			{
				try
				{
					ty = Borland.Vcl.Units.SysUtils.StrToInt(ASNICode);
					if (ty >= 0 && ty <= 9999999)
					{
						Result = true;
					}
				}
				catch (Exception)
				{
				}
			}
			return Result;
		}

		/// <summary>
		/// Accepts 1000 through 99999, so four-digit values such as 1000 also pass.
		/// </summary>
		private static bool IsValidFiveDigitSNICode([In] string ASNICode)
		{
			int ty = 0;
			bool Result = false;
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ASNICode)) && Borland.Vcl.Units.StrUtils.MidStr(Borland.Vcl.Units.SysUtils.Trim(ASNICode), 1, 1) != "$")
			{
				try
				{
					ty = Borland.Vcl.Units.SysUtils.StrToInt(ASNICode);
					if (ty >= 1000 && ty <= 99999)
					{
						Result = true;
					}
				}
				catch (Exception)
				{
				}
			}
			return Result;
		}

		private static bool IsAllowedSpecialSRUCode([In] TSieReader2 Self, [In] string ASRUCode)
		{
			return SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsIdInIdList(ASRUCode, Self.FAllowedSpecialSRUCodes, false);
		}

		/// <summary>
		/// Accepts 1 through 999999, or a value in the special SRU list. The list is checked only
		/// after StrToInt succeeds, so a special code must be numeric to pass.
		/// </summary>
		private static bool IsValidSRUCode([In] TSieReader2 Self, [In] string ASRUCode)
		{
			int ty = 0;
			bool Result = false;
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ASRUCode)) && Borland.Vcl.Units.StrUtils.MidStr(Borland.Vcl.Units.SysUtils.Trim(ASRUCode), 1, 1) != "$")
			{
				try
				{
					ty = Borland.Vcl.Units.SysUtils.StrToInt(ASRUCode);
					if (ty >= 1 && ty <= 999999 || IsAllowedSpecialSRUCode(Self, ASRUCode))
					{
						Result = true;
					}
				}
				catch (Exception)
				{
				}
			}
			return Result;
		}

		/// <summary>
		/// Works like IsValidSRUCode, with the range narrowed to 100 through 9999.
		/// </summary>
		private static bool IsValidShortSRUCode([In] TSieReader2 Self, [In] string ASRUCode)
		{
			int ty = 0;
			bool Result = false;
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ASRUCode)) && Borland.Vcl.Units.StrUtils.MidStr(Borland.Vcl.Units.SysUtils.Trim(ASRUCode), 1, 1) != "$")
			{
				try
				{
					ty = Borland.Vcl.Units.SysUtils.StrToInt(ASRUCode);
					if (ty >= 100 && ty <= 9999 || IsAllowedSpecialSRUCode(Self, ASRUCode))
					{
						Result = true;
					}
				}
				catch (Exception)
				{
				}
			}
			return Result;
		}

		/// <summary>
		/// Comma-wrapped, case-insensitive lookup in ",1,2,3,4,4E,4I,". "4e" passes, while "4,4E"
		/// is rejected by the comma test.
		/// </summary>
		private static bool IsValidSieType([In] string ASieType)
		{
			bool Result = default(bool);
			if (Borland.Delphi.Units.System.Pos("," + Borland.Vcl.Units.SysUtils.UpperCase(Borland.Vcl.Units.SysUtils.Trim(ASieType), Borland.Vcl.TLocaleOptions.loUserLocale) + ",", ",1,2,3,4,4E,4I,") == 0 || Borland.Delphi.Units.System.Pos(",", ASieType) != 0)
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Each clause is false only when T equals that type and the matching flag is set in
		/// FExpectedSieTypes. The result is therefore true when some listed type is both given and
		/// expected. Plain "4" counts as expected if either 4E or 4I is expected. Any other text,
		/// including "5", gives false.
		/// </summary>
		private static bool IsExpectedSieType([In] TSieReader2 Self, [In] string ASieType)
		{
			bool Result = default(bool);
			string T = Borland.Vcl.Units.SysUtils.UpperCase(Borland.Vcl.Units.SysUtils.Trim(ASieType), Borland.Vcl.TLocaleOptions.loUserLocale);

			if ((T != "1" || (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType1) == 0) && (T != "2" || (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType2) == 0) && (T != "3" || (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType3) == 0) && (T != "4" || (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4E) == 0 && (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4I) == 0) && (T != "4E" || (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4E) == 0) && (T != "4I" || (Self.FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4I) == 0))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Accepts "BFL" or "ÅRL" in any case and without commas. It also accepts either of the two
		/// other literal spellings, compared after trimming only, and empty or whitespace-only
		/// text.
		/// </summary>
		private static bool IsValidWriteOutForm([In] string AWriteOutForm)
		{
			bool Result = default(bool);
			if ((Borland.Delphi.Units.System.Pos("," + Borland.Vcl.Units.SysUtils.UpperCase(Borland.Vcl.Units.SysUtils.Trim(AWriteOutForm), Borland.Vcl.TLocaleOptions.loUserLocale) + ",", ",BFL,ÅRL,") == 0 || Borland.Delphi.Units.System.Pos(",", AWriteOutForm) != 0) && (Borland.Vcl.Units.SysUtils.Trim(AWriteOutForm) != "\u008FRL" && Borland.Vcl.Units.SysUtils.Trim(AWriteOutForm) != "†RL" && !string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AWriteOutForm))))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Only the trimmed length is limited, to 30 characters; empty text passes.
		/// </summary>
		private static bool IsValidJournalId([In] string AJournalId)
		{
			bool Result = default(bool);
			string T = Borland.Vcl.Units.SysUtils.Trim(AJournalId);

			if (T.Length <= 30)
			{
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Rejects trimmed text over 30 characters. Empty text is also rejected unless
		/// FSieType4IIsAllowed is set.
		/// </summary>
		private static bool IsValidJournalEntryId([In] TSieReader2 Self, [In] string AJournalEntryId)
		{
			bool Result = default(bool);
			string T = Borland.Vcl.Units.SysUtils.Trim(AJournalEntryId);

			if (T.Length > 30 || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AJournalEntryId)) && !Self.FSieType4IIsAllowed)
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Trims once here; the two format checks receive the trimmed text and do not trim again.
		/// </summary>
		private static bool IsValidOrganizationNumber([In] string AOrganizationNumber)
		{
			bool Result = default(bool);
			string T = Borland.Vcl.Units.SysUtils.Trim(AOrganizationNumber);

			if (!IsValidSwedishOrganizationNumber(T) && !IsValidNorwegianOrganizationNumber(T))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Accepts 10 characters, 12 characters, or 11 characters with a '-' in position 7 (T[6] is
		/// zero-based). The dash is cut out before the digit test, so "556677-8899" is tested as
		/// "5566778899", and every remaining character must be a digit.
		/// </summary>
		private static bool IsValidSwedishOrganizationNumber([In] string AOrganizationNumber)
		{
			int Idx = 0;

			bool Result = default(bool);
			string T = AOrganizationNumber;
			if (T.Length == 10 || (T.Length == 11 && T[6] == '-' || T.Length == 12))
			{
				if (T.Length == 11)
				{
					T = Borland.Vcl.Units.StrUtils.MidStr(T, 1, 6) + Borland.Vcl.Units.StrUtils.MidStr(T, 8, 4);
				}
				Result = true;
				{
					int LastIdx = T.Length;
					for (Idx = 1; Idx <= LastIdx; Idx++)
					{
						if (T[Idx - 1] < 48 || T[Idx - 1] > 57)
						{
							Result = false;
							break;
						}
					}
				}
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Strips an optional "NO " prefix first. Then accepts 9 or 11 characters, or 12 characters
		/// with '-' or ' ' in position 7. That separator is removed, leaving 11 characters that
		/// must all be digits.
		/// </summary>
		private static bool IsValidNorwegianOrganizationNumber([In] string AOrganizationNumber)
		{
			int Idx = 0;

			bool Result = default(bool);
			string T = AOrganizationNumber;
			if (Borland.Vcl.Units.StrUtils.MidStr(T, 1, 3) == "NO ")
			{
				T = Borland.Vcl.Units.SysUtils.TrimLeft(Borland.Vcl.Units.StrUtils.MidStr(T, 4, T.Length - 3));
			}
			if (T.Length == 9 || (T.Length == 11 || T.Length == 12 && (T[6] == '-' || T[6] == ' ')))
			{
				if (T.Length == 12)
				{
					T = Borland.Vcl.Units.StrUtils.MidStr(T, 1, 6) + Borland.Vcl.Units.StrUtils.MidStr(T, 8, 5);
				}
				Result = true;
				{
					int LastIdx = T.Length;
					for (Idx = 1; Idx <= LastIdx; Idx++)
					{
						if (T[Idx - 1] < 48 || T[Idx - 1] > 57)
						{
							// A non-digit is tolerated only as the ninth character of a
							// 9-character value, so "12345678X" passes. The loop stops at the
							// first non-digit either way.
							if (Idx != 9 || T.Length != 9)
							{
								Result = false;
							}
							break;
						}
					}
				}
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Reformats without validating. After trimming and stripping "NO ", 10 characters get a
		/// '-' after the sixth ("5566778899" becomes "556677-8899"). 11 characters with neither ' '
		/// nor '-' in position 7 get a space there. 12 characters with '-' in position 7 have it
		/// replaced by a space. Any other input is returned trimmed and without the prefix.
		/// </summary>
		private static string FormatOrganizationNumber([In] string AOrganizationNumber)
		{
			string Result = default(string);
			string T = Borland.Vcl.Units.SysUtils.Trim(AOrganizationNumber);

			if (Borland.Vcl.Units.StrUtils.MidStr(T, 1, 3) == "NO ")
			{
				T = Borland.Vcl.Units.SysUtils.TrimLeft(Borland.Vcl.Units.StrUtils.MidStr(T, 4, T.Length - 3));
			}

			if (T.Length == 10 && Borland.Vcl.Units.StrUtils.MidStr(T, 7, 1) != "-")
			{
				T = T.Insert(6, "-");
			}
			else if (T.Length == 11 && Borland.Vcl.Units.StrUtils.MidStr(T, 7, 1) != " " && Borland.Vcl.Units.StrUtils.MidStr(T, 7, 1) != "-")
			{
				T = T.Insert(6, " ");
			}
			else if (T.Length == 12 && Borland.Vcl.Units.StrUtils.MidStr(T, 7, 1) == "-")
			{
				T = Borland.Vcl.Units.StrUtils.MidStr(T, 1, 6) + " " + Borland.Vcl.Units.StrUtils.MidStr(T, 8, 5);
			}

			Result = T;
			return Result;
		}

		/// <summary>
		/// Both strings are adjusted for decimal and thousands symbols, then parsed as Currency.
		/// The result is true when both values are positive, both negative, or both zero. "0"
		/// against "5" gives false, since only one is above zero. Unparseable text makes StrToCurr
		/// throw, and nothing here catches it.
		/// </summary>
		private static bool HaveSameSign([In] TSieReader2 Self, [In] string A, [In] string B)
		{
			bool Result = default(bool);
			Currency CurrA = Borland.Vcl.Units.SysUtils.StrToCurr(Self.AdjustDecimalSymbolAndDeleteThousandSeparators(A));
			Currency CurrB = Borland.Vcl.Units.SysUtils.StrToCurr(Self.AdjustDecimalSymbolAndDeleteThousandSeparators(B));
			if (CurrA > (Currency) 0 != CurrB > (Currency) 0 || CurrA < (Currency) 0 != CurrB < (Currency) 0)
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}
	}
}
