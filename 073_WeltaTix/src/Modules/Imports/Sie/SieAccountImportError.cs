/*
 * Abstract base for SIE import errors tied to one account, holding the account id and name. Read
 * and Write move both values through the child elements "account-id" and "account-name". PrintRow
 * prints nothing here, so a subclass must override it to appear in a report. Subclasses can call
 * the base Read and Write to keep the two shared fields in the XML.
 */
using ISieImportControlServiceUnit;
using AlreVia;
using WeltaTix.Classes;
using System.Collections.Generic;
using System.Xml;

namespace WeltaTix.Modules.Imports.Sie
{
    public abstract class SieAccountImportError : TSieImportError
    {
        public string AccountName { get; set; }
        public string Account { get; set; }

        /// <summary>
        /// Empty strings rather than null, so an unread error can still be written and printed.
        /// </summary>
        public SieAccountImportError()
        {
            AccountName = "";
            Account = "";
        }

        public SieAccountImportError(string accountName, string account)
        {
            AccountName = accountName;
            Account = account;
        }

        /// <summary>
        /// Uses the same element names as Write, so a saved account error reads back with the same
        /// values.
        /// </summary>
        public override void Read(XmlNode element)
        {
            Account = XmlHelper.GetTextElement(element, "account-id");
            AccountName = XmlHelper.GetTextElement(element, "account-name");
        }

        public override void Write(XmlNode element)
        {
            XmlHelper.AddTextElement(element, "account-id", Account);
            XmlHelper.AddTextElement(element, "account-name", AccountName);
        }

        public override void PrintRow(TCyveviaReport report, List<double> posList)
        {
        }
    }
}
