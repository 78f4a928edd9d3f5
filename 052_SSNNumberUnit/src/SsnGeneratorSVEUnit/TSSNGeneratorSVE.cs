/*
 * Generates random test identity and organisation numbers that end in a computed check digit.
 * Fodelsedatum builds an eight-character string around a random month and day. The two birth-date
 * methods append an even or odd digit to it, and the organisation methods supply a fixed or partly
 * random prefix. Every path ends in GenereraOrgNr, which pads with random values, computes the
 * check digit and puts a dash after the sixth character. All randomness comes from the Delphi
 * runtime's Random.
 */
namespace SsnGeneratorSVEUnit
{
#region chsharp_header
	using System;

#endregion

public class TSSNGeneratorSVE
{
	/// <summary>
	/// Returns two random digits, a two-digit month, a two-digit day and two more random digits,
	/// e.g. "37" + "05" + "09" + "81".
	/// </summary>
	internal static string Fodelsedatum()
	{
		string Result = default(string);
		int DayMonth, MonthNo;
		string Month = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Random(2));
		string MonthNoStr;
		// Month is "0" or "1": a "0" takes a units digit 1–9 (months 01–09), a "1" takes 0–2
		// (months 10–12).
		if(Month=="0")
			MonthNoStr = Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(9)));
		else
			MonthNoStr = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Random(3));

		MonthNo = Borland.Vcl.Units.SysUtils.StrToInt(Month + MonthNoStr);
		// Day ranges follow month length, with February capped at 28; e.g. month 11 gives days
		// 1–30.
		switch (MonthNo) 
		{
			case 4: 
			case 6: 
			case 9: 
			case 11: 
				DayMonth = 1 + (Borland.Delphi.Units.System.Random(30)); 
				break;
			case 2: 
				DayMonth = 1 + (Borland.Delphi.Units.System.Random(28)); 
				break;
			default: 
				DayMonth = 1 + (Borland.Delphi.Units.System.Random(31)); 
				break;
		}
		string DayMonthStr;
		// Pads single-digit days with a leading zero so the day always fills two characters.
		if(DayMonth>9)	
			DayMonthStr = Borland.Vcl.Units.SysUtils.IntToStr(DayMonth);
		else
			DayMonthStr = "0" + Borland.Vcl.Units.SysUtils.IntToStr(DayMonth);

		Result = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Random(10)) + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Random(10)) + Month + MonthNoStr + DayMonthStr + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Random(10)) + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Random(10));
		return Result;
	}

	/// <summary>
	/// Appends an even digit: odd draws 1, 3, 5 and 7 move up to the next even digit and 9 wraps to
	/// 0, e.g. 7 becomes 8.
	/// </summary>
	public static string BirthDateWoman()
	{
		string Result = default(string);
		int ControlNo = Borland.Delphi.Units.System.Random(10);
		switch (ControlNo) 
		{
			case 1: case 3: case 5: case 7: 
				ControlNo++; 
				break;
			case 9: 
				ControlNo = 0; 
				break;
		}

		Result = GenereraOrgNr(Fodelsedatum() + Borland.Vcl.Units.SysUtils.IntToStr(ControlNo));
		return Result;
	}

	/// <summary>
	/// Appends an odd digit: each even draw is raised by one, e.g. 4 becomes 5, while odd draws
	/// stay as they are.
	/// </summary>
	public static string BirthDateMan()
	{
		string Result = default(string);
		int ControlNo = Borland.Delphi.Units.System.Random(10);
		switch (ControlNo) 
		{
			case 0: case 2: case 4: case 6: case 8: 
				ControlNo++; 
				break;
		}
		Result = GenereraOrgNr(Fodelsedatum() + Borland.Vcl.Units.SysUtils.IntToStr(ControlNo));
		return Result;
	}

	/// <summary>
	/// Appends nine random values to the prefix and weights the first nine characters alternately
	/// by two and one. It then sums the digits of each weighted value and derives the check digit
	/// from the last digit of that sum.
	/// </summary>
	public static string GenereraOrgNr(string first_no)
	{
		string Result = default(string);
		int Kontroll;
		int S1A, S1B, S2A, S2B, S3A, S3B, S4A, S4B, S5A, S5B;
		string TalStr;
		string TSg = first_no + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10))) + Borland.Vcl.Units.SysUtils.IntToStr(1 + (Borland.Delphi.Units.System.Random(10)));
		// If the seventh character is a dash, it is removed and the three characters after it are
		// kept.
		if(TSg[6]=='-')
			TSg = TSg.Substring(0,(6) - (0)) + TSg.Substring(7,(9) - (6)); 

		// Characters at even indexes are read here and added again below, which doubles them;
		// odd-index characters get a zero base and count once.
		S1A = Borland.Vcl.Units.SysUtils.StrToInt((TSg[0]).ToString());
		S2A = 0;
		S3A = Borland.Vcl.Units.SysUtils.StrToInt((TSg[2]).ToString());
		S4A = 0;
		S5A = Borland.Vcl.Units.SysUtils.StrToInt((TSg[4]).ToString());
		int S6A = 0;
		int S7A = Borland.Vcl.Units.SysUtils.StrToInt((TSg[6]).ToString());
		int S8A = 0;
		int S9A = Borland.Vcl.Units.SysUtils.StrToInt((TSg[8]).ToString());
		S1B = S1A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[0]).ToString());
		S2B = S2A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[1]).ToString());
		S3B = S3A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[2]).ToString());
		S4B = S4A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[3]).ToString());
		S5B = S5A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[4]).ToString());
		int S6B = S6A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[5]).ToString());
		int S7B = S7A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[6]).ToString());
		int S8B = S8A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[7]).ToString());
		int S9B = S9A + Borland.Vcl.Units.SysUtils.StrToInt((TSg[8]).ToString());
		int S1, S2;
		// Each weighted value above 9 is split into its tens and units digits, e.g. 7 doubled is
		// 14, counted as 1 + 4 = 5.
		if(S1B>9)
		{ 
			S1 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S1B)[0].ToString());
			S2 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S1B)[1].ToString());
		}
		else
		{
			S1 = S1B;
			S2 = 0;
		}
		int S3, S4;
		if(S2B>9)
		{ 
			S3 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S2B)[0].ToString());
			S4 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S2B)[1].ToString());
		}
		else
		{
			S3 = S2B;
			S4 = 0;
		}
		int S5, S6;
		if(S3B>9) 
		{ 
			S5 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S3B)[0].ToString());
			S6 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S3B)[1].ToString());
		}
		else 
		{ 
			S5 = S3B;
			S6 = 0;
		}
		int S7, S8;
		if(S4B>9)
		{ 
			S7 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S4B)[0].ToString());
			S8 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S4B)[1].ToString());
		}
		else 
		{ 
			S7 = S4B;
			S8 = 0;
		}
		int S9, S10;
		if(S5B>9)
		{ 
			S9 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S5B)[0].ToString());
			S10 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S5B)[1].ToString());
		}
		else 
		{ 
			S9 = S5B;
			S10 = 0;
		}
		int S11, S12;
		if(S6B>9)
		{ 
			S11 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S6B)[0].ToString());
			S12 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S6B)[1].ToString());
		}
		else
		{ 
			S11 = S6B;
			S12 = 0;
		}
		int S13, S14;
		if(S7B>9)
		{ 
			S13 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S7B)[0].ToString());
			S14 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S7B)[1].ToString());
		}
		else 
		{ 
			S13 = S7B;
			S14 = 0;
		}
		int S15, S16;
		if(S8B>9)
		{ 
			S15 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S8B)[0].ToString());
			S16 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S8B)[1].ToString());
		}
		else 
		{ 
			S15 = S8B;
			S16 = 0;
		}
		int S17, S18;
		if(S9B>9)
		{ 
			S17 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S9B)[0].ToString());
			S18 = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.IntToStr(S9B)[1].ToString());
		}
		else 
		{ 
			S17 = S9B;
			S18 = 0;
		}
		int Summa;
		Summa = S1 + S2 + (S3 + S4) + (S5 + S6) + (S7 + S8) + (S9 + S10) + 
			(S11 + S12) + (S13 + S14) + (S15 + S16) + (S17 + S18);
		TalStr = Borland.Vcl.Units.SysUtils.IntToStr(Summa);
		// The check digit is 10 minus the sum's last digit, with 10 mapped to 0; e.g. a sum of 47
		// gives 3 and a sum of 50 gives 0.
		Kontroll = 10 - Borland.Vcl.Units.SysUtils.StrToInt(TalStr[TalStr.Length - 1].ToString());
		if(Kontroll==10)
			Kontroll = 0;

		// Only the first nine characters are kept, with a dash after the sixth and the check digit
		// appended last.
		Result = TSg[0].ToString() + TSg[1].ToString() + TSg[2].ToString() + TSg[3].ToString() + TSg[4].ToString() + TSg[5].ToString() + "-" + TSg[6].ToString() + TSg[7].ToString() + TSg[8].ToString() + Borland.Vcl.Units.SysUtils.IntToStr(Kontroll);
		return Result;
	}

	/// <summary>
	/// Prefix "55" plus a digit 2–9, then padded and checked by GenereraOrgNr. The other
	/// organisation methods differ only in their prefix, which is fixed for SSN_HB_KB and
	/// SSN_EkonomiskForening.
	/// </summary>
	public static string SSN_AB() 
	{
		return GenereraOrgNr("55" + Borland.Vcl.Units.SysUtils.IntToStr(2 + (Borland.Delphi.Units.System.Random(8))));
	}

	public static string SSN_HB_KB()
	{
		return GenereraOrgNr("91");
	}

	public static string SSN_Stiftelse()
	{
		return GenereraOrgNr("81" + Borland.Vcl.Units.SysUtils.IntToStr(2 + (Borland.Delphi.Units.System.Random(8))));
	}

	public static string SSN_IdeellForening() 
	{
		return GenereraOrgNr("85" + Borland.Vcl.Units.SysUtils.IntToStr(2 + (Borland.Delphi.Units.System.Random(8))));
	}

	public static string SSN_PartRederi()
	{
		return GenereraOrgNr("95" + Borland.Vcl.Units.SysUtils.IntToStr(2 + (Borland.Delphi.Units.System.Random(8))));
	}

	/// <summary>
	/// A one-character prefix leaves more of the nine checked characters to the random padding.
	/// </summary>
	public static string SSN_EkonomiskForening()
	{
		return GenereraOrgNr("7");
	}
}

#region chsharp_endspacer
#endregion
}
