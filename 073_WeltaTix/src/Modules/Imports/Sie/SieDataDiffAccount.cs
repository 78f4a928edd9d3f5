/*
 * Two report records for SIE account import errors, each holding an account's closing and opening
 * balances, their dates and the difference between them. They derive from SieAccountImportError,
 * which supplies Account and AccountName and its own Read, Write and PrintRow behaviour. Each
 * class saves its values as named child elements through XmlHelper and loads them back. Each also
 * prints one aligned row into a TCyveviaReport at caller-supplied column positions. The classes
 * compute Diff with opposite signs and print different columns.
 */
using System.Collections.Generic;
using System.Xml;
using WeltaTix.Classes;

namespace WeltaTix.Modules.Imports.Sie
{
    /// <summary>
    /// Closing balance for closing financial year do not match opening balance for new financial year
    /// </summary>
    public class SieClosingDiffFinacialYearError : SieAccountImportError
    {
        /// <summary>
        /// Starts every amount at zero and every date as an empty string, so an instance can be
        /// created empty and then filled by Read.
        /// </summary>
        public SieClosingDiffFinacialYearError()
        {
            ClosingBalanceAmount = 0;
            ClosingBalanceDate = "";
            OpeningBalanceAmount = 0;
            OpeningBalanceDate = "";
            Diff = 0;
        }

        public SieClosingDiffFinacialYearError(string accountName, string account,
            decimal closingBalanceAmount, decimal openingBalanceAmount, 
            string closingBalanceDate, string openingBalanceDate) : base(accountName, account)
        {
            ClosingBalanceAmount = closingBalanceAmount;
            ClosingBalanceDate = closingBalanceDate;
            OpeningBalanceAmount = openingBalanceAmount;
            OpeningBalanceDate = openingBalanceDate;

            // Diff is opening minus closing: closing 1000.50 and opening 1200.00 give 199.50.
            Diff = OpeningBalanceAmount - ClosingBalanceAmount;
        }

        public decimal ClosingBalanceAmount { get; set; }
        public decimal OpeningBalanceAmount { get; set; }
        public string ClosingBalanceDate { get; set; }
        public string OpeningBalanceDate { get; set; }
        public decimal Diff { get; set; }

        /// <summary>
        /// The base fields are read first, then the child elements. Diff is taken as stored and not
        /// recomputed, so a loaded record keeps whatever difference was written even if the amounts
        /// disagree.
        /// </summary>
        public override void Read(System.Xml.XmlNode element)
        {
            base.Read(element);
            ClosingBalanceAmount = XmlHelper.GetDecimalElement(element, "closing-balance-amount");
            OpeningBalanceAmount = XmlHelper.GetDecimalElement(element, "opening-balance-amount");
            ClosingBalanceDate = XmlHelper.GetTextElement(element, "closing-balance-date");
            OpeningBalanceDate = XmlHelper.GetTextElement(element, "opening-balance-date");
            Diff = XmlHelper.GetDecimalElement(element, "diff");
        }

        /// <summary>
        /// Element names must stay identical to those in Read, or saved errors will reload as zeros
        /// or empty dates.
        /// </summary>
        public override void Write(System.Xml.XmlNode element)
        {
            base.Write(element);
            XmlHelper.AddDecimalElement(element, "closing-balance-amount", ClosingBalanceAmount);
            XmlHelper.AddDecimalElement(element, "opening-balance-amount", OpeningBalanceAmount);
            XmlHelper.AddTextElement(element, "closing-balance-date", ClosingBalanceDate);
            XmlHelper.AddTextElement(element, "opening-balance-date", OpeningBalanceDate);
            XmlHelper.AddDecimalElement(element, "diff", Diff);
        }
        /// <summary>
        /// posList needs at least five positions, in this order: account, name, closing amount,
        /// opening amount and difference. The dates are stored but not printed in this row.
        /// </summary>
        public override void PrintRow(AlreVia.TCyveviaReport report, List<double> posList)
        {
            // All three amounts share one format: zero is shown, thousands are split by spaces,
            // the decimal separator is a comma, and exactly two decimals appear.
            FormatListUnit.TFormatFloat format = new FormatListUnit.TFormatFloat("");
            format.ShowZero = CyveviaFormattingUnit.TShowZero.Yes;
            format.ShowThousandOptions = CyveviaFormattingUnit.TShowThousandOptions.Spaces;
            format.ShowThousandCustom = "";
            format.ChangeSign = false;
            format.DecSeparator = CyveviaFormattingUnit.TDecimalSeparator.Comma;
            format.MinDec = 2;
            format.MaxDec = 2;

            report.TextPrint(Account, posList[0], "NM", ReportTypesUnit.TTabAlignment.Left);
            report.TextPrint(AccountName, posList[1], "NM", ReportTypesUnit.TTabAlignment.Left);
            report.NumberPrint((double)ClosingBalanceAmount, posList[2], "NM", ReportTypesUnit.TTabAlignment.Right, format);
            report.NumberPrint((double)OpeningBalanceAmount, posList[3], "NM", ReportTypesUnit.TTabAlignment.Right, format);
            report.NumberPrint((double)Diff, posList[4], "NM", ReportTypesUnit.TTabAlignment.Right, format);
            
            // Ends the row so the next error record starts on a fresh report line.
            report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
        }
    }   //SieClosingDiffFinacialYearError

    /// <summary>
    /// Holds the same fields and XML layout as the class above, but Diff has the opposite sign and
    /// the row also shows both dates.
    /// </summary>
    public class SieDiffAccountError : SieAccountImportError
    {
        public SieDiffAccountError()
        {
            ClosingBalanceAmount = 0;
            ClosingBalanceDate = "";
            OpeningBalanceAmount = 0;
            OpeningBalanceDate = "";
            Diff = 0;
        }

        public SieDiffAccountError(string accountName, string account,
            decimal closingBalanceAmount, decimal openingBalanceAmount, 
            string closingBalanceDate, string openingBalanceDate) : base(accountName, account)
        {
            ClosingBalanceAmount = closingBalanceAmount;
            ClosingBalanceDate = closingBalanceDate;
            OpeningBalanceAmount = openingBalanceAmount;
            OpeningBalanceDate = openingBalanceDate;

            // Diff is closing minus opening: closing 1000.50 and opening 1200.00 give -199.50, the
            // reverse of the class above.
            Diff = closingBalanceAmount - openingBalanceAmount;
        }

        public decimal ClosingBalanceAmount { get; set; }
        public decimal OpeningBalanceAmount { get; set; }
        public string ClosingBalanceDate { get; set; }
        public string OpeningBalanceDate { get; set; }
        public decimal Diff { get; set; }

        /// <summary>
        /// posList needs at least six positions: account, name, dates, closing amount, opening
        /// amount and difference.
        /// </summary>
        public override void PrintRow(AlreVia.TCyveviaReport report, List<double> posList)
        {
            FormatListUnit.TFormatFloat format = new FormatListUnit.TFormatFloat("");
            format.ShowZero = CyveviaFormattingUnit.TShowZero.Yes;
            format.ShowThousandOptions = CyveviaFormattingUnit.TShowThousandOptions.Spaces;
            format.ShowThousandCustom = "";
            format.ChangeSign = false;
            format.DecSeparator = CyveviaFormattingUnit.TDecimalSeparator.Comma;
            format.MinDec = 2;
            format.MaxDec = 2;

            report.TextPrint(Account, posList[0], "NM", ReportTypesUnit.TTabAlignment.Left);
            report.TextPrint(AccountName, posList[1], "NM", ReportTypesUnit.TTabAlignment.Left);
            // Both dates share one column as "closing/opening"; when both dates are empty, only
            // the slash prints.
            report.TextPrint(ClosingBalanceDate + "/" + OpeningBalanceDate, posList[2], "NM", ReportTypesUnit.TTabAlignment.Left);
            report.NumberPrint((double)ClosingBalanceAmount, posList[3], "NM", ReportTypesUnit.TTabAlignment.Right, format);
            report.NumberPrint((double)OpeningBalanceAmount, posList[4], "NM", ReportTypesUnit.TTabAlignment.Right, format);
            report.NumberPrint((double)Diff, posList[5], "NM", ReportTypesUnit.TTabAlignment.Right, format);
            
            report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
        }

        /// <summary>
        /// Base fields first, then the same element names as Write. Diff is restored as stored, not
        /// derived from the amounts.
        /// </summary>
        public override void Read(System.Xml.XmlNode element)
        {
            base.Read(element);
            ClosingBalanceAmount = XmlHelper.GetDecimalElement(element, "closing-balance-amount");
            OpeningBalanceAmount = XmlHelper.GetDecimalElement(element, "opening-balance-amount");
            ClosingBalanceDate = XmlHelper.GetTextElement(element, "closing-balance-date");
            OpeningBalanceDate = XmlHelper.GetTextElement(element, "opening-balance-date");
            Diff = XmlHelper.GetDecimalElement(element, "diff");
        }

        /// <summary>
        /// Uses the same element names as the class above, so the two error types differ in XML
        /// only through what the base class writes.
        /// </summary>
        public override void Write(System.Xml.XmlNode element)
        {
            base.Write(element);
            XmlHelper.AddDecimalElement(element, "closing-balance-amount", ClosingBalanceAmount);
            XmlHelper.AddDecimalElement(element, "opening-balance-amount", OpeningBalanceAmount);
            XmlHelper.AddTextElement(element, "closing-balance-date", ClosingBalanceDate);
            XmlHelper.AddTextElement(element, "opening-balance-date", OpeningBalanceDate);
            XmlHelper.AddDecimalElement(element, "diff", Diff);
        }
    } //SieDiffAccountError
}
