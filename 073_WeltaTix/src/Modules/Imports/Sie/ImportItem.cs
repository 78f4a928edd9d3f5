/*
 * Holds one recorded import: who ran it, from which file and application, by which method, the
 * period and entry counts, the errors found and per-journal details. Init fills a new item and
 * stamps it with the current local time, moving the errors out of the caller's list. Write and
 * Read turn the item into child elements of an XML node and back; Read rebuilds each error through
 * Factory from the class name Write stored in the cs attribute. Both lists are created by the
 * constructor and are cleared or filled in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ISieImportControlServiceUnit;
using Borland.Delphi;
using System.Xml;
using WeltaTix.Classes;

namespace WeltaTix.Modules.Imports.Sie
{
    public class ImportItem
    {
        private List<TSieImportError> errors;
        private String fileName;
        private TImportMethod importMethod;
        private DateTime importTime;
        private String importedByUser;
        private String importedFromAppication;
        private String otherImportMethodText;
        private DateTime importPeriodStart;
        private DateTime importPeriodEnd;
        private int importedJournalEntries;
        private int importedLedgerEntries;
        private DateTime lastImportedLedgerEntryDate;
        private List<IJournalImportInfo> detailImportInfo;
        private Boolean importPrevYear;

        /// <summary>
        /// Copies every error into this item's list, then empties the caller's list, so after Init
        /// the item holds the errors and the caller's list is empty. A null list adds nothing.
        /// </summary>
        private void MoveAllErrors(List<TSieImportError> ErrorList)
        {
            if (ErrorList != null)
            {
                for (int i = 0; i < ErrorList.Count; i++)
                    errors.Add(ErrorList[i]);
                ErrorList.Clear();
            }
        }

        public void Init(List<TSieImportError> Errors, bool ImportPrevYear, String FileName, String ImportedByUser,
            String ImportedFromAppication, TImportMethod ImportMethod, String OtherImportMethodText,
            DateTime ImportPeriodStart, DateTime ImportPeriodEnd, int ImportedJournalEntries, int ImportedLedgerEntries,
            DateTime LastImportedLedgerEntryDate, List<IJournalImportInfo> DetailImportInfo)
        {
            this.fileName = FileName;
            // The time is taken when Init runs, not passed in; Read later restores the stored
            // value instead.
            this.importTime = DateTime.Now;
            MoveAllErrors(Errors);
            this.importedByUser = ImportedByUser;
            this.importedFromAppication = ImportedFromAppication;
            this.importMethod = ImportMethod;
            this.otherImportMethodText = OtherImportMethodText;
            this.importPeriodStart = ImportPeriodStart;
            this.importPeriodEnd = ImportPeriodEnd;
            this.importedJournalEntries = ImportedJournalEntries;
            this.importedLedgerEntries = ImportedLedgerEntries;
            this.lastImportedLedgerEntryDate = LastImportedLedgerEntryDate;
            // With a null argument the item keeps the empty list its constructor made; otherwise
            // it holds the caller's list itself, not a copy.
            if (DetailImportInfo != null)
                this.detailImportInfo = DetailImportInfo;
            else if (DetailImportInfo != null)
                this.detailImportInfo.Clear();
            this.importPrevYear = ImportPrevYear;
        }

        public void Write(XmlNode Element)
        {
            XmlHelper.AddTextElement(Element, "file-name", fileName);
            // import-time goes through the date-time helper, while the three period dates below
            // use the date helper.
            XmlHelper.AddDateTimeElement(Element, "import-time", importTime);
            XmlHelper.AddTextElement(Element, "imported-by-user", importedByUser);
            // The enum is stored as its integer value; Read narrows it back through byte.
            XmlHelper.AddIntegerElement(Element, "import-method", (int)(importMethod));
            XmlHelper.AddTextElement(Element, "imported-from-application", importedFromAppication);
            XmlHelper.AddTextElement(Element, "other-import-method-text", otherImportMethodText);

            XmlHelper.AddDateElement(Element, "import-period-start", importPeriodStart);
            XmlHelper.AddDateElement(Element, "import-period-end", importPeriodEnd);
            XmlHelper.AddIntegerElement(Element, "imported-journal-entries", importedJournalEntries);
            XmlHelper.AddIntegerElement(Element, "imported-ledger-entries", importedLedgerEntries);
            XmlHelper.AddDateElement(Element, "last-imported-ledger-entry-date", lastImportedLedgerEntryDate);
            XmlHelper.AddBoolElement(Element, "import-prev-year", importPrevYear);

            // save errors
            XmlElement errorsElem = XmlHelper.AddElement(Element, "errors");
            // Each error is tagged with its runtime class name in cs so Read can pass that name to
            // Factory; every class written here needs a matching case there.
            foreach (TSieImportError err in Errors)
            {
                XmlElement itemElem = Element.OwnerDocument.CreateElement("error");
                itemElem.SetAttribute("cs", err.GetType().Name);
                err.Write(itemElem);
                errorsElem.AppendChild(itemElem);
            }

            // save personage import detailImportInfo
            XmlElement detailImportInfoElem = XmlHelper.AddElement(Element, "detail-import-info");
            // Each detail entry writes itself into its own info element.
            foreach (IJournalImportInfo info in detailImportInfo)
            {
                info.Write(XmlHelper.AddElement(detailImportInfoElem, "info"));
            }
        }

        public void Read(XmlNode Element)
        {
            // Both lists are cleared first so Read replaces the item's contents rather than adding
            // to them.
            errors.Clear();
            detailImportInfo.Clear();
            fileName = XmlHelper.GetTextElement(Element, "file-name");
            importTime = XmlHelper.GetDateTimeElement(Element, "import-time");
            importedByUser = XmlHelper.GetTextElement(Element, "imported-by-user");
            // The integer is cast to byte before the enum, so only its low eight bits survive: a
            // stored 3 reads back as 3, a stored 258 as 2.
            importMethod = (TImportMethod)(byte)XmlHelper.GetIntegerElement(Element, "import-method");
            importedFromAppication = XmlHelper.GetTextElement(Element, "imported-from-application");
            otherImportMethodText = XmlHelper.GetTextElement(Element, "other-import-method-text");
            importPeriodStart = XmlHelper.GetDateElement(Element, "import-period-start");
            importPeriodEnd = XmlHelper.GetDateElement(Element, "import-period-end");
            importedJournalEntries = XmlHelper.GetIntegerElement(Element, "imported-journal-entries");
            importedLedgerEntries = XmlHelper.GetIntegerElement(Element, "imported-ledger-entries");
            lastImportedLedgerEntryDate = XmlHelper.GetDateElement(Element, "last-imported-ledger-entry-date");
            importPrevYear = XmlHelper.GetBoolElement(Element, "import-prev-year");
            // read errors
            XmlNodeList nodeList = Element.SelectNodes("errors/error");
            foreach (XmlNode item in nodeList)
            {
                // The cs attribute written by Write selects the concrete error class, which then
                // reads its own fields from the element.
                TSieImportError impError = Factory(item.Attributes["cs"].Value);
                impError.Read(item);
                errors.Add(impError);
            }

            // read personage import detailImportInfo
            nodeList = Element.SelectNodes("detail-import-info/info");
            foreach (XmlNode item in nodeList)
            {
                // Every detail entry comes back as a JournalImportInfo, whatever class implemented
                // IJournalImportInfo when it was written.
                var impInfo = new JournalImportInfo();
                impInfo.Read(item);
                detailImportInfo.Add(impInfo);
            }
        }

        /// <summary>
        /// Maps a class name from the cs attribute to a new, empty error of that class; any other
        /// name, including a differently spelled one, returns null.
        /// </summary>
        public TSieImportError Factory(string cs)
        {
            switch (cs)
            {
                case "SieDiffAccountError":
                    return new SieDiffAccountError();
                case "SieClosingDiffFinacialYearError":
                    return new SieClosingDiffFinacialYearError();
                case "SieOpeningDiffFinacialYearError":
                    return new SieOpeningDiffFinacialYearError();
                case "SieAccountKTYPError":
                    return new SieAccountKTYPError();
                case "DuplicateJournalEntryError":
                    return new DuplicateJournalEntryError();
                case "SieBalanceImportError":
                    return new SieBalanceImportError();
                case "JournalEntryNotBalancedError":
                    return new JournalEntryNotBalancedError();
                default:
                    return null;

            }
        }

        public ImportItem()
        {
            // Both lists exist from construction on and Init only replaces the detail list with a
            // non-null one, so Read and Write can use them without null checks.
            errors = new List<TSieImportError>();
            detailImportInfo = new List<IJournalImportInfo>();
        }

        /// <summary>
        /// Returns the live list, so changes made by callers alter the item.
        /// </summary>
        public List<TSieImportError> Errors
        {
            get { return errors; }
        }

        public String FileName
        {
            get { return fileName; }
        }

        public TImportMethod ImportMethod
        {
            get { return importMethod; }
        }

        public DateTime ImportTime
        {
            get { return importTime; }
        }

        public String ImportedByUser
        {
            get { return importedByUser; }
        }

        public String ImportedFromAppication
        {
            get { return importedFromAppication; }
        }

        public String OtherImportMethodText
        {
            get { return otherImportMethodText; }
        }

        public DateTime ImportPeriodStart
        {
            get { return importPeriodStart; }
        }

        public DateTime ImportPeriodEnd
        {
            get { return importPeriodEnd; }
        }

        public int ImportedJournalEntries
        {
            get { return importedJournalEntries; }
        }

        public int ImportedLedgerEntries
        {
            get { return importedLedgerEntries; }
        }

        public DateTime LastImportedLedgerEntryDate
        {
            get { return lastImportedLedgerEntryDate; }
        }

        public List<IJournalImportInfo> DetailImportInfo
        {
            get { return detailImportInfo; }
        }

        /// <summary>
        /// Private, so importPrevYear is visible outside only through the import-prev-year element
        /// Write emits.
        /// </summary>
        private Boolean ImportPrevYear
        {
            get { return importPrevYear; }
        }
    }
}
