/*
 * Collects the figures for one journal in an import: the range of entry ids as text, the number of
 * journal and ledger entries, the debit and credit sums and two lists of entry ids. Write and Read
 * use the same element names, so what Write emits under a node Read restores from it. The lists
 * are created once and reused; Read clears them before filling.
 */
using ISieImportControlServiceUnit;
using System.Collections.Generic;
using System.Xml;
using WeltaTix.Classes;
using WeltaTix.ViewModel;

namespace WeltaTix.Modules.Imports.Sie
{
    public class JournalImportInfo : IJournalImportInfo
    {
        private string journal;
        private string intervallStart, intervallEnd;
        private int noOfJournalEntries;
        private int noOfLedgerEntries;
        private double sumDebit;
        private double sumCredit;
        private List<string> missingJournalEntryIds;
        private List<string> doubbleJournalEntryIds;

        /// <summary>
        /// Used by ImportItem.Read, which creates an empty instance and then calls Read to set the
        /// journal name.
        /// </summary>
        public JournalImportInfo() : this("")
        {
        }

        /// <summary>
        /// Counters and sums start at zero and the interval at empty strings, so a new instance
        /// reports no entries and no debit-credit difference.
        /// </summary>
        public JournalImportInfo(string Journal)
        {
            this.journal = Journal;
            intervallStart = "";
            intervallEnd = "";
            noOfJournalEntries = 0;
            noOfLedgerEntries = 0;
            sumDebit = 0;
            sumCredit = 0;

            missingJournalEntryIds = new List<string>();
            doubbleJournalEntryIds = new List<string>();
        }

        public void Write(XmlNode element)
        {
            XmlHelper.AddTextElement(element, "journal", Journal);
            XmlHelper.AddTextElement(element, "intervall-start", IntervallStart);
            XmlHelper.AddTextElement(element, "intervall-end", IntervallEnd);
            XmlHelper.AddIntegerElement(element, "no-of-journal-entries", NoOfJournalEntries);
            XmlHelper.AddIntegerElement(element, "no-of-ledger-entries", NoOfLedgerEntries);
            XmlHelper.AddDoubleElement(element, "sum-debit", SumDebit);
            XmlHelper.AddDoubleElement(element, "sum-credit", SumCredit);

            // Each id becomes an id child of missing-journal-entry-ids; Read finds them with the
            // path missing-journal-entry-ids/id and takes each one's inner text.
            XmlElement ids = XmlHelper.AddElement(element, "missing-journal-entry-ids");
            foreach (string id in MissingJournalEntryIds)
            {
                string tempStr = id;
                XmlHelper.AddTextElement(ids, "id", tempStr);
            }

            // Same layout for duplicated ids under doubble-journal-entry-ids.
            ids = XmlHelper.AddElement(element, "doubble-journal-entry-ids");
            foreach (string id in doubbleJournalEntryIds)
            {
                string tempStr = id;
                XmlHelper.AddTextElement(ids, "id", tempStr);
            }
        }

        public void Read(XmlNode element)
        {
            journal = XmlHelper.GetTextElement(element, "journal");
            intervallStart = XmlHelper.GetTextElement(element, "intervall-start");
            intervallEnd = XmlHelper.GetTextElement(element, "intervall-end");
            noOfJournalEntries = XmlHelper.GetIntegerElement(element, "no-of-journal-entries");
            noOfLedgerEntries = XmlHelper.GetIntegerElement(element, "no-of-ledger-entries");
            // DebitKreditDiff tests these two values for exact equality, so any difference in what
            // is read back makes the journal count as unbalanced.
            sumDebit = XmlHelper.GetDoubleElement(element, "sum-debit");
            sumCredit = XmlHelper.GetDoubleElement(element, "sum-credit");

            // Clearing first keeps a second Read from appending to ids already held.
            missingJournalEntryIds.Clear();
            XmlNodeList nodes = element.SelectNodes("missing-journal-entry-ids/id");
            foreach (XmlNode node in nodes)
                missingJournalEntryIds.Add(node.InnerText);

            doubbleJournalEntryIds.Clear();
            nodes = element.SelectNodes("doubble-journal-entry-ids/id");
            foreach (XmlNode node in nodes)
                doubbleJournalEntryIds.Add(node.InnerText);
        }

        /// <summary>
        /// No setter: the journal name comes only from the constructor or from Read.
        /// </summary>
        public string Journal
        {
            get { return journal; }
        }

        public string IntervallStart
        {
            get { return intervallStart; }
            set { intervallStart = value; }
        }

        public string IntervallEnd
        {
            get { return intervallEnd; }
            set { intervallEnd = value; }
        }

        public int NoOfJournalEntries
        {
            get { return noOfJournalEntries; }
            set { noOfJournalEntries = value; }
        }

        public int NoOfLedgerEntries
        {
            get { return noOfLedgerEntries; }
            set { noOfLedgerEntries = value; }
        }

        public double SumDebit
        {
            get { return sumDebit; }
            set { sumDebit = value; }
        }

        public double SumCredit
        {
            get { return sumCredit; }
            set { sumCredit = value; }
        }

        public bool DebitKreditDiff
        {
            // Exact comparison: both sums come from Currency totals (four decimals), so a balanced
            // journal gives equal sums.
            get { return SumDebit != SumCredit; }
        }

        /// <summary>
        /// Callers add ids to the returned lists directly; Write emits whatever they hold.
        /// </summary>
        public List<string> MissingJournalEntryIds
        {
            get { return missingJournalEntryIds; }
        }

        public List<string> DoubbleJournalEntryIds
        {
            get { return doubbleJournalEntryIds; }
        }
    }
}
