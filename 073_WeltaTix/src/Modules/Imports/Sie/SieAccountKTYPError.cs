/*
 * SIE account error that adds a date and a KTYP text to the base account id and name. Read and
 * Write call the base first and then handle the "date" and "ktyp" elements, so one XML node
 * carries all four values. A report row shows the account id, the name and the KTYP text; the date
 * is stored but not printed.
 */
using System;
using System.Collections.Generic;
using CyveviaFormattingUnit;
using System.Xml;
using WeltaTix.Classes;
using AlreVia;
using ReportTypesUnit;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieAccountKTYPError : SieAccountImportError
    {
        public string Date { get; set; }
        public string KTYP { get; set; }

        public SieAccountKTYPError()
        {
            Date = "";
            KTYP = "";
        }

        /// <summary>
        /// Account name comes first and the account id second, matching the base constructor's
        /// parameter order.
        /// </summary>
        public SieAccountKTYPError(string accountName, string account, string date, string ktyp) : base(accountName, account)
        {
            Date = date;
            KTYP = ktyp;
        }

        public override void Read(XmlNode element)
        {
            // The base must run first so the shared account fields are filled along with this
            // class's own two.
            base.Read(element);
            Date = XmlHelper.GetTextElement(element, "date");
            KTYP = XmlHelper.GetTextElement(element, "ktyp");
        }

        public override void Write(XmlNode element)
        {
            // Writing in the same order as Read keeps the node layout matched for round trips.
            base.Write(element);
            XmlHelper.AddTextElement(element, "date", Date);
            XmlHelper.AddTextElement(element, "ktyp", KTYP);
        }

        public override void PrintRow(TCyveviaReport report, List<Double> posList)
        {
            // posList must hold at least three positions: account id, name and KTYP, all
            // left-aligned.
            report.TextPrint(Account, posList[0], "NM", TTabAlignment.Left);
            report.TextPrint(AccountName, posList[1], "NM", TTabAlignment.Left);
            report.TextPrint(KTYP, posList[2], "NM", TTabAlignment.Left);
            report.NewRow();
        }
    }
}
