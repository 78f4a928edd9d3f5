/*
 * SIE import error for a balance that does not fit a given year, holding the amount and the year
 * text. Both values round-trip through the "incorrect-balance" and "year" XML elements.
 * BalanceText fills a resource text with these two values, and that single text is the report row.
 */
using ISieImportControlServiceUnit;
using AlreVia;
using System.Collections.Generic;
using System.Xml;
using WeltaTix.Classes;
using WeltaTix.Properties;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieBalanceImportError : TSieImportError
    {
        public decimal Balance { get; private set; }
        public string Year { get; private set; }
        public string BalanceText
        {
            get
            {
                return GetBalanceText();
            }
        }

        /// <summary>
        /// Leaves Balance at 0 and Year null until Read fills them.
        /// </summary>
        public SieBalanceImportError() { }

        public SieBalanceImportError(decimal balance, string year)
        {
            Balance = balance;
            Year = year;
        }

        public override void Read(XmlNode element)
        {
            // The element names match those in Write, so a stored error reads back unchanged.
            Balance = XmlHelper.GetDecimalElement(element, "incorrect-balance");
            Year = XmlHelper.GetTextElement(element, "year");
        }

        public override void Write(XmlNode element)
        {
            XmlHelper.AddDecimalElement(element, "incorrect-balance", Balance);
            XmlHelper.AddTextElement(element, "year", Year);
        }

        public override void PrintRow(TCyveviaReport report, List<double> posList)
        {
            // Only posList[0] is used; the whole message fits in one column.
            report.TextPrint(BalanceText, posList[0]);
            report.NewRow();
        }

        private string GetBalanceText()
        {
            // The resource text is the format pattern: Balance is argument {0} and Year argument
            // {1}.
            string text = Resources.SieImportControlView_SieBalanceImport_BalanceText;
            // Balance uses the default decimal formatting of the current culture, since no format
            // specifier is given.
            return string.Format(text, Balance, Year);
        }
    }
}
