/*
 * Turns numbers and dates into display text. Number formatting reads separators, decimal limits,
 * sign flip and zero suppression from attributes of a format element, builds a .NET custom numeric
 * pattern from the decimal limits and formats with a NumberFormatInfo holding the chosen
 * separators. Dates and times are formatted by replacing %-placeholders in a pattern string with
 * two-digit numbers or month names.
 */
namespace Cyvevia.Engines.ReportCompiler
{
	
	using System;
	using System.Xml;
    using System.Globalization;

	internal class FormatCompilerValues
	{
        // unicode for nbsp (alt 0160)
        internal const char NO_BREAKING_SPACE = '\u00A0';

        /// <summary>
        /// Values below 10 get one leading zero: 7 gives "07" and 12 stays "12".
        /// </summary>
        private static string changeTwoNumberFormatField(string text, string formatField, int replacement)
        {
            string replacementStr = (replacement < 10?"0":"") + System.Convert.ToString(replacement);
            return changeFormatField(text, formatField, replacementStr);
        }
		
        /// <summary>
        /// Only %LM and %SM are handled, %LM giving full month names and %SM short ones; a month
        /// outside 1..12 keeps its number as text.
        /// </summary>
        private static string changeMonthFormatField(string text, string formatField, int replacement)
        {
            string replacementStr;
            if (formatField.ToUpper().Equals("%LM"))
            {
                replacementStr = System.Convert.ToString(replacement);
                switch (replacement)
                {
					
                    case 1: 
                        replacementStr = "januar";
                        break;
					
                    case 2: 
                        replacementStr = "februar";
                        break;
					
                    case 3: 
                        replacementStr = "marts";
                        break;
					
                    case 4: 
                        replacementStr = "april";
                        break;
					
                    case 5: 
                        replacementStr = "maj";
                        break;
					
                    case 6: 
                        replacementStr = "juni";
                        break;
					
                    case 7: 
                        replacementStr = "juli";
                        break;
					
                    case 8: 
                        replacementStr = "august";
                        break;
					
                    case 9: 
                        replacementStr = "september";
                        break;
					
                    case 10: 
                        replacementStr = "oktober";
                        break;
					
                    case 11: 
                        replacementStr = "november";
                        break;
					
                    case 12: 
                        replacementStr = "december";
                        break;
					
                }
                return changeFormatField(text, formatField, replacementStr);
            }
            else if (formatField.ToUpper().Equals("%SM"))
            {
                replacementStr = System.Convert.ToString(replacement);
                switch (replacement)
                {
					
                    case 1: 
                        replacementStr = "jan";
                        break;
					
                    case 2: 
                        replacementStr = "feb";
                        break;
					
                    case 3: 
                        replacementStr = "marts";
                        break;
					
                    case 4: 
                        replacementStr = "april";
                        break;
					
                    case 5: 
                        replacementStr = "maj";
                        break;
					
                    case 6: 
                        replacementStr = "juni";
                        break;
					
                    case 7: 
                        replacementStr = "juli";
                        break;
					
                    case 8: 
                        replacementStr = "aug";
                        break;
					
                    case 9: 
                        replacementStr = "sep";
                        break;
					
                    case 10: 
                        replacementStr = "okt";
                        break;
					
                    case 11: 
                        replacementStr = "nov";
                        break;
					
                    case 12: 
                        replacementStr = "dec";
                        break;
					
                }
                return changeFormatField(text, formatField, replacementStr);
            }
            else
            {
                return text;
            }
        }
		
        /// <summary>
        /// Replaces only the first occurrence, matched case-sensitively; a pattern without the
        /// placeholder comes back unchanged.
        /// </summary>
        private static string changeFormatField(string text, string formatField, string replacement)
        {
            int index = text.IndexOf(formatField);
            if (index >= 0)
            {
                return text.Substring(0, (index) - (0)) + replacement + text.Substring(index + formatField.Length);
            }
            else
            {
                return text;
            }
        }

        /// <summary>
        /// Copies only the first character of each separator into dec. A missing dec-separator
        /// defaults to ',' and a blank or missing show-thousands to a no-break space, unlike
        /// formatDouble, where an empty show-thousands turns grouping off.
        /// </summary>
        public static void initDecimalFormatSymbols(NumberFormatInfo dec, XmlElement fldFormatElement)
        {

			string decSeparator = fldFormatElement.GetAttribute("dec-separator");
			if (decSeparator.Length == 0)
				decSeparator = ",";
			dec.NumberDecimalSeparator = decSeparator[0].ToString();

			string thousandSep = fldFormatElement.GetAttribute("show-thousands");
			if (thousandSep.Equals(" ") || thousandSep.Equals(""))
				thousandSep = System.Convert.ToString(NO_BREAKING_SPACE);
			dec.NumberGroupSeparator = thousandSep[0].ToString();


		}
		
		public static string formatDouble(double d, XmlElement fldFormatElement)
		{
			return formatDouble(d, fldFormatElement, false);
		}

        public static string formatDouble(double d, XmlElement fldFormatElement, bool ignoreChangeSign)
        {
            // Values within 0.0001 of zero print as empty text when show-zero is off, before any
            // other attribute is read.
            if (fldFormatElement.GetAttribute("show-zero").Equals("off") && System.Math.Abs(d) < 0.0001)
                return "";
            else
            {
                // get thousand separator
                string thousandSep = fldFormatElement.GetAttribute("show-thousands");
                // A single space becomes a no-break space so grouped digits stay on one line; an
                // empty value is kept and turns grouping off further on.
                if (thousandSep.Equals(" "))
                    thousandSep = System.Convert.ToString(NO_BREAKING_SPACE);
                // get decimal separator
                string decSeparator = fldFormatElement.GetAttribute("dec-separator");
                if (decSeparator.Length == 0)
                    decSeparator = ",";
                // get min and max decimals
                int minDec = Int32.Parse(fldFormatElement.GetAttribute("min-dec"));
                int maxDec = Int32.Parse(fldFormatElement.GetAttribute("max-dec"));

                bool chgSign = false;
                if (!ignoreChangeSign && fldFormatElement.GetAttribute("change-sign") != null)
                {
                    chgSign = fldFormatElement.GetAttribute("change-sign").Equals("on");
                }

                bool showMaxDecIfAnyDecimals = false;
                if (fldFormatElement.GetAttribute("max-dec-if-any") != null)
                {
                    showMaxDecIfAnyDecimals = fldFormatElement.GetAttribute("max-dec-if-any").Equals("on");
                }
            
                return formatDouble(d, thousandSep, decSeparator, minDec, maxDec, chgSign, showMaxDecIfAnyDecimals);
            }
        }

		/// <summary>
		/// Builds a custom pattern: "#,##0" with a thousands separator or "###0" without, then "."
		/// plus minDec zeros and maxDec - minDec optional digits. With minDec 1, maxDec 3, group
		/// separator "." and decimal separator ",", the pattern is "#,##0.0##" and 1234.5 prints as
		/// "1.234,5".
		/// </summary>
		public static string formatDouble(double d, string thousandSep, string decSeparator, 
			int minDec, int maxDec, bool chgSign, bool showMaxDecIfAnyDecimals)
		{

            // Zero is not negated, so change-sign never turns 0 into -0.
            if (chgSign && d != 0)
                d = -d;

            string zeroPart = "";
            string maxDecPart = "";
            string whole = "";
			for (int i = 0; i < minDec; i++)
			{
				zeroPart += "0";
			}


			// With showMaxDecIfAnyDecimals the optional digits become fixed zeros, so any fraction
			// shows all maxDec places; an all-zero tail is trimmed again after formatting.
			for (int i = minDec; i < maxDec; i++)
			{
				 // if show 0 and value is a whole number, use 0 (FORM-2654)
				if (showMaxDecIfAnyDecimals)
						maxDecPart += "0";
				else
					maxDecPart += "#";
			}

			if (thousandSep.Equals(""))
			{
				whole = "###0";
			}
			else
			{
				whole = "#,##0";
			}

			// The '.' is added once: after the minDec zeros when minDec > 0, otherwise in front of
			// the optional digits. minDec 0 and maxDec 0 give no decimal part.
			if (minDec > 0)
			{
				whole = whole + "." + zeroPart;
			}
			if (maxDec > 0)
			{
				whole += minDec > 0?maxDecPart:"." + maxDecPart;
			}
			
			// initialize locale specific decimal symbols
			NumberFormatInfo formatter = new NumberFormatInfo();
			// if only one char, set as cuh, else count it as empty/non-existing
			if (thousandSep.Length == 1)
			{
				formatter.NumberGroupSeparator = thousandSep[0].ToString();
			}
			// A separator longer than one character is ignored, leaving the NumberFormatInfo
			// defaults of '.' for decimals and ',' for groups.
			if (decSeparator.Length == 1)
			{
                formatter.NumberDecimalSeparator = decSeparator[0].ToString();
			}

			string result = d.ToString(whole,formatter);
			// When every decimal printed is zero, the trailing optional zeros are cut, and the
			// separator too when minDec is 0. With minDec 0, maxDec 2 and ',' as decimal
			// separator, 5 formats as "5,00" and becomes "5" while 5.5 stays "5,50"; with minDec
			// 1, maxDec 3 the 5 becomes "5,0".
			if (showMaxDecIfAnyDecimals && maxDec > 0 && result.EndsWith(formatter.NumberDecimalSeparator + zeroPart + maxDecPart))
			{
				int rest = result.Length - maxDecPart.Length;
				if (!(minDec > 0))
					rest--;
				result = result.Substring(0, rest);
			}

			return result;
		}
		
        // if pattern is "dd-mm-yyyy" then "%C%Y-%M-%D"
		public static string formatDate(DateTime d, string format)
		{
            // Each placeholder is replaced at its first occurrence only; %C is the year divided by
            // 100 and %Y the year modulo 100, both padded, so together they print the whole
            // four-digit year.
            format = changeTwoNumberFormatField(format, "%C", d.Year / 100);
            format = changeTwoNumberFormatField(format, "%Y", d.Year % 100);
            format = changeTwoNumberFormatField(format, "%M", d.Month);
            format = changeMonthFormatField(format, "%LM", d.Month);
            format = changeMonthFormatField(format, "%SM", d.Month);
            format = changeTwoNumberFormatField(format, "%D", d.Day);
            return format;
		}

		public static string formatTime(DateTime d, string format)
		{
			// Here %M means minutes, not the month as in formatDate; hours come from
			// DateTime.Hour, 0 to 23.
			format = changeTwoNumberFormatField(format, "%H", d.Hour);
            format = changeTwoNumberFormatField(format, "%M", d.Minute);
            format = changeTwoNumberFormatField(format, "%S", d.Second);
            return format;
		}
	}
}
