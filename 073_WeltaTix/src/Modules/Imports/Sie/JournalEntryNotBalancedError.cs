/*
 * Records one SIE import error for a journal entry whose debit and credit do not balance. It holds
 * the entry's text, both sums and the difference. The values round-trip through child XML
 * elements, and the record prints as a single report row. The parameterless constructor plus Read
 * rebuilds a stored error, while the four-argument constructor builds a new one.
 */
using ISieImportControlServiceUnit;
using System.Collections.Generic;
using FormatListUnit;
using CyveviaFormattingUnit;
using ReportTypesUnit;
using AlreVia;
using System.Windows;
using WeltaTix.Classes;
using System.Xml;

namespace WeltaTix.Modules.Imports.Sie
{
    public class JournalEntryNotBalancedError : TSieImportError
    {
        public string JournalEntry { get; private set; }
        public decimal SumDebet { get; private set; }
        public decimal SumCredit { get; private set; }
        public decimal Diff { get; private set; }

        /// <summary>
        /// Starts empty and zeroed; Read is expected to fill the values when the error is loaded
        /// from XML.
        /// </summary>
        public JournalEntryNotBalancedError()
        {
            JournalEntry = "";
            SumDebet = 0;
            SumCredit = 0;
            Diff = 0;
        }

        /// <summary>
        /// The difference is stored exactly as passed and is not computed from the two sums here.
        /// </summary>
        public JournalEntryNotBalancedError(string journalEntry, decimal sumDebet, decimal sumCredit, decimal diff)
        {
            JournalEntry = journalEntry;
            SumDebet = sumDebet;
            SumCredit = sumCredit;
            Diff = diff;
        }

        public override void PrintRow(TCyveviaReport report, List<double> posList)
        {
            // The format always shows zero, uses no thousand separator, a comma as decimal
            // separator and exactly two decimals, e.g. 1234.5 prints as "1234,50".
            TFormatFloat numberFormat = new TFormatFloat("");
            numberFormat.ShowZero = TShowZero.Yes;
            numberFormat.ShowThousandOptions = TShowThousandOptions.No;
            numberFormat.ShowThousandCustom = "";
            numberFormat.ChangeSign = false;
            numberFormat.DecSeparator = TDecimalSeparator.Comma;
            numberFormat.MinDec = 2;
            numberFormat.MaxDec = 2;

            // posList must hold at least four positions: the entry text goes in column 0 and the
            // three amounts right-aligned in columns 1 to 3.
            report.TextPrint(JournalEntry, posList[0]);
            // Each decimal is cast to double for NumberPrint, so amounts with more digits than a
            // double holds can print rounded.
            report.NumberPrint((double)SumDebet, posList[1], "NM", TTabAlignment.Right, numberFormat);
            report.NumberPrint((double)SumCredit, posList[2], "NM", TTabAlignment.Right, numberFormat);
            report.NumberPrint((double)Diff, posList[3], "NM", TTabAlignment.Right, numberFormat);
            report.NewRow();
        }

        /// <summary>
        /// The element names match those written by Write, so a saved error reads back with the
        /// same values.
        /// </summary>
        public override void Read(XmlNode Element)
        {
            JournalEntry = XmlHelper.GetTextElement(Element, "journal-entry");
            SumDebet = XmlHelper.GetDecimalElement(Element, "sum-debet");
            SumCredit = XmlHelper.GetDecimalElement(Element, "sum-credit");
            Diff = XmlHelper.GetDecimalElement(Element, "diff");
        }

        public override void Write(XmlNode Element)
        {
            XmlHelper.AddTextElement(Element, "journal-entry", JournalEntry);
            XmlHelper.AddDecimalElement(Element, "sum-debet", SumDebet);
            XmlHelper.AddDecimalElement(Element, "sum-credit", SumCredit);
            XmlHelper.AddDecimalElement(Element, "diff", Diff);
        }
    }
}
