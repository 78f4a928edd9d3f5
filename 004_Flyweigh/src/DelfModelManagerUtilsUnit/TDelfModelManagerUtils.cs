/*
 * Converts values to display strings. FormatCurrency formats a number and then shortens it step by
 * step until it fits a field width, reporting failure through DontFit. GetValueAsString turns a
 * tagged value record into text according to its type code. RemoveDateSyntax strips a surrounding
 * "<<" and ">>" pair from a string.
 */
namespace DelfModelManagerUtilsUnit
{
	using DelfModelManagerStrings.Units;
	using MelneDex;
	using DelfTypesUnit;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using Borland.Delphi;
	using Borland.Delphi.Classes;
	using Borland.Delphi.Forms;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	using CyveviaFormattingUnit;

	/// <summary>
	/// Some basic utilities for Delfin Model Manager.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("DelfModelManagerUtilsUnit")]
	public partial class TDelfModelManagerUtils
	{
		/// <summary>
		/// Shortening stops at the first step that makes the text fit. For example, with '.' as the
		/// thousands separator and ',' as the decimal separator, "1.234,50" with MaxLength 6
		/// becomes "1234,50" and then "1234,5".
		/// </summary>
		public static string FormatCurrency(double ExtValue, TFieldStyles Style, byte MaxLength, byte MinDecimals, byte MaxDecimals, bool ShowDecimals, bool UsesDcEngine, ref bool DontFit)
		{
			string Result = default;
			Result = TCyveviaFormatting.FormatNumber(ExtValue, (Style & TFieldStyles.fsNoZero) == 0, MinDecimals, MaxDecimals, (Style & TFieldStyles.fsNoThousand) == 0, ShowDecimals);
			// Removing thousands separators is skipped when they equal the decimal separator,
			// because the replace would delete the decimal point too.
			if (Result.Length > MaxLength && (Style & TFieldStyles.fsNoThousand) == 0 && SysUtils.DecimalSeparator != SysUtils.ThousandSeparator)
			{
				Result = StrUtils.ReplaceStr(Result, SysUtils.ThousandSeparator, "");
			}
			if (Result.Length > MaxLength && Borland.Delphi.Units.System.Pos(SysUtils.DecimalSeparator, Result) > 0)
			{
				// Trailing zeros are only cut while the text is too long, and the decimal
				// separator stops the loop. So "100,0" becomes "100," and never "1,".
				while (Result.Length > MaxLength && Result[Result.Length - 1] == '0')
					Result = Result.Remove(Result.Length - 1, 1);
			}
			// A dangling decimal separator is dropped even when the text already fits, for example
			// "12," becomes "12".
			if (Result.Length > 0)
			{
				if (Result[Result.Length - 1].ToString() == SysUtils.DecimalSeparator.ToString())
					Result = Result.Remove(Result.Length - 1, 1);
			}
			DontFit = Result.Length > MaxLength;
			if (DontFit)
			{
				// Falls back to a resource message, or to MaxLength '#' characters when the
				// message is also too long.
				Result = Borland.Delphi.Units.System.LoadResString(typeof(DelfModelManagerStrings), "DelfModelManagerStrings:ToHighCurrencyStr");
				if (Result.Length > MaxLength)
					Result = StrUtils.DupeString("#", MaxLength);
			}
			return Result;
		}

		/// <summary>
		/// Only type 5 uses width and precision; negative values are clamped to 0. Types 4 and 6
		/// use a fixed "%15.0f" pattern instead. Type codes not listed fall to default and return
		/// null rather than "".
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string GetValueAsString(TDelfModelManagerUtils.MetaClass Self, [In] TDelfValueRec Value, int width, int precision)
		{
			string Result = default;
			switch (Value.VType)
			{
				case 2:
					Result = SysUtils.IntToStr(Value.VSmallint);
					break;
				case 3:
					Result = SysUtils.IntToStr(Value.VInteger);
					break;
				case 4:
					Result = SysUtils.Format(@"%15.0f", new object[] { Value.VSingle });
					break;
				case 5:
					// The invariant culture always gives '.' as the decimal point here, whatever
					// SysUtils.DecimalSeparator is.
					Result = Value.VDouble.ToString("F" + global::System.Math.Max(precision, 0), CultureInfo.InvariantCulture).PadLeft(global::System.Math.Max(width, 0));
					break;
				case 6:
					Result = SysUtils.Format(@"%15.0f", new object[] { Value.VCurrency });
					break;
				case 7:
					Result = "";
					break;
				case 8:
					Result = "";
					break;
				case 9:
					Result = "";
					break;
				case 10:
					Result = "";
					break;
				case 11:
					if (Value.VBoolean != false)
						Result = "True";
					else
						Result = "False";
					break;
				case 13:
					Result = "";
					break;
				case 17:
					Result = "";
					break;
				case 256:
					Result = Value.VStrOrEncoded;
					break;
				case 257:
					Result = Value.VStrOrEncoded;
					break;
				case 258:
					Result = "Nothing";
					break;
				case 259:
					Result = "Undefined";
					break;
				case 8192:
					Result = "";
					break;
				case 16384:
					Result = "";
					break;
				default:
					break;
			}
			return Result;
		}

		/// <summary>
		/// Pos is 1-based, so the test means the text starts with "&lt;&lt;". The last two
		/// characters are cut without checking that they are "&gt;&gt;". For example,
		/// "&lt;&lt;abc&gt;&gt;" gives "abc".
		/// </summary>
		public static string RemoveDateSyntax([In] string aStr)
		{
			string Result = aStr;
			if (Borland.Delphi.Units.System.Pos("<<", Result) == 1)
			{
				// Strings of four characters or fewer other than "<<>>", such as "<<x", are
				// returned unchanged.
				if (Result.Length > 4)
					Result = Result.Substring(2, Result.Length - 4);
				else
					if (Result == "<<>>")
					Result = SysUtils.EmptyStr;
			}
			return Result;
		}
	}


}
