/*
 * Keeps the list of import records for the current audit and answers questions about the newest
 * one. Both Add overloads build an ImportItem, insert it at index 0 and set the in-period flag, so
 * the list runs newest first and every Latest property reads index 0 through CurrItem. Until an
 * import is recorded, and again after ConvertPeriod clears the flag, those properties return an
 * empty string, zero, DateTime.MinValue or null, even though older items stay in the list. Write
 * and Read move the flag and items to and from an XML document on a Delphi stream.
 */
using System;
using System.Collections.Generic;
using Borland.Delphi;
using Borland.Vcl;
using System.Xml;
using AccountsManagerUnit;
using ISieImportControlServiceUnit;
using System.Runtime.Serialization.Json;
using System.Collections.ObjectModel;
using WeltaTix.Classes;
using WeltaTix.Commands;

namespace WeltaTix.Modules.Imports.Sie
{
    public class ImportHistory : BaseNotifyChange, IImportHistory
    {
        /// <summary>
        /// Held newest first and exposed directly through ImportItems, so callers see every
        /// addition and can observe collection changes.
        /// </summary>
        private ObservableCollection<ImportItem> importItems;
        /// <summary>
        /// Becomes true once Add runs, or when Read finds the attribute set to t; ConvertPeriod
        /// sets it to false without touching importItems.
        /// </summary>
        private bool importMadeInPeriod;
    
        /// <summary>
        /// Index of the record the Latest properties read; since both Add overloads insert at index
        /// 0, index 0 is the newest import.
        /// </summary>
        private int CurrItem()
        {
            return 0;
        }

        public ImportHistory()
            : base()
        {
            importItems = new ObservableCollection<ImportItem>();
            importMadeInPeriod = false;
        }

        public void Write(TStream stream)
        {
            // XmlHelper creates the document with an import-history root, and the flag goes on
            // that root as t or f, the same pair Read tests for.
            XmlDocument doc = XmlHelper.CreateXmlDocument("import-history");
            XmlElement elem = doc.DocumentElement;
            elem.SetAttribute("import-made-in-period", importMadeInPeriod ? "t" : "f");
            for (int i = 0; i < importItems.Count; i++)
            {
                // Only index 0, the newest record, gets an item element; older records are not
                // written.
                if (i == 0)
                {
                    XmlNode item = elem.AppendChild(doc.CreateElement("item"));
                    importItems[i].Write(item);
                }
            }
            doc.Save(stream);
        }

        public void Read(TStream stream)
        {
            // Clearing first makes Read replace the history rather than append to it.
            importItems.Clear();

            XmlDocument doc = new System.Xml.XmlDocument();
            doc.PreserveWhitespace = true;
            doc.Load(stream);
            XmlNode elem = doc.DocumentElement;
            XmlAttribute attr = elem.Attributes["import-made-in-period"];
            // A missing attribute or any value other than t, such as f, leaves the flag false.
            importMadeInPeriod = attr != null && attr.Value == "t";

            // Items come back in document order, so the first item element becomes index 0 and is
            // treated as the newest.
            XmlNodeList nodeList = elem.SelectNodes("item");
            foreach (XmlNode item in nodeList)
            {
                var importItem = new ImportItem();
                importItem.Read(item);
                importItems.Add(importItem);
            }
        }

        /// <summary>
        /// Marks that no import belongs to the current period; the stored records stay, but every
        /// Latest property returns its empty value until the next Add.
        /// </summary>
        public void ConvertPeriod()
        {
            importMadeInPeriod = false;
        }

        /// <summary>
        /// Records an import with no period or counts: both dates and the last entry date are
        /// DateTime.MinValue, both counts 0 and the detail list null. Init moves the entries of
        /// Errors into the new item and empties the caller's list.
        /// </summary>
        public void Add(List<TSieImportError> Errors, bool ImportPrevYear, String FileName, String ImportedByUser,
            String ImportedFromAppication, TImportMethod ImportMethod, String OtherImportMethodText)
        {
            var newItem = new ImportItem();
            newItem.Init(Errors, ImportPrevYear, FileName, ImportedByUser, ImportedFromAppication, ImportMethod, OtherImportMethodText,
                DateTime.MinValue, DateTime.MinValue, 0, 0, DateTime.MinValue, null);
            // Inserting at 0 keeps the list newest first, which CurrItem relies on.
            importItems.Insert(0, newItem);
            importMadeInPeriod = true;
            NotifyChanged("");
        }

        /// <summary>
        /// Full form; the TDateTime values are converted to DateTime before Init stores them.
        /// </summary>
        public void Add(List<TSieImportError> Errors, bool ImportPrevYear, String FileName, String ImportedByUser,
            String ImportedFromAppication, TImportMethod ImportMethod, String OtherImportMethodText,
            TDateTime ImportPeriodStart, TDateTime ImportPeriodEnd, int ImportedJournalEntries, int ImportedLedgerEntries,
            TDateTime LastImportedLedgerEntryDate, List<IJournalImportInfo> DetailImportInfo)
        {
            var newItem = new ImportItem();
            newItem.Init(Errors, ImportPrevYear, FileName, ImportedByUser, ImportedFromAppication,
                ImportMethod, OtherImportMethodText, (DateTime)ImportPeriodStart, (DateTime)ImportPeriodEnd, ImportedJournalEntries,
                ImportedLedgerEntries, (DateTime)LastImportedLedgerEntryDate, DetailImportInfo);
            importItems.Insert(0, newItem);
            importMadeInPeriod = true;
            NotifyChanged("");
        }

        public ObservableCollection<ImportItem> ImportItems
        {
            get { return importItems; }
        }

        public bool ImportMadeInPeriod
        {
            get { return importMadeInPeriod; }
        }

        private bool ImportMadeInCurrPeriod()
        {
            // Gate for every Latest property: false with no import in the period or an empty list,
            // so ImportItems[CurrItem()] is only reached when at least one item exists.
            return ImportMadeInPeriod && ImportItems != null && ImportItems.Count > 0;
        }

        public string LatestImportedFile
        {
            get
            {
                return ImportMadeInCurrPeriod() ? ImportItems[CurrItem()].FileName : "";
            }
        }

        public TImportMethod LatestImportMethod
        {
            get
            {
                // Falls back to the zero value of TImportMethod.
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].ImportMethod 
                    : 0;
            }
        }

        public string LatestOtherImportMethodText
        {
            get
            {
                return ImportMadeInCurrPeriod() ? ImportItems[CurrItem()].OtherImportMethodText : "";
            }
        }

        public DateTime LatestImportTime
        {
            get
            {
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].ImportTime 
                    : DateTime.MinValue;
            }
        }

        public string LatestImportMadeByUser
        {
            get
            {
                return ImportMadeInCurrPeriod() ? ImportItems[CurrItem()].ImportedByUser : "";
            }
        }

        public string LatestImportDataGeneratedByAppication
        {
            get
            {
                return ImportMadeInCurrPeriod() ? ImportItems[CurrItem()].ImportedFromAppication : "";
            }
        }

        public bool LatestImportHasErrors
        {
            get
            {
                // False without an import in the period; otherwise true when the newest record
                // holds at least one error.
                return ImportMadeInCurrPeriod() && ImportItems[CurrItem()].Errors.Count > 0;
            }
        }

        public DateTime LatestImportPeriodStart
        {
            get
            {
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].ImportPeriodStart 
                    : DateTime.MinValue;
            }
        }

        public DateTime LatestImportPeriodEnd
        {
            get
            {
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].ImportPeriodEnd 
                    : DateTime.MinValue;
            }
        }

        public int LatestImportedJournalEntries
        {
            get
            {
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].ImportedJournalEntries
                    : 0;
            }
        }

        public int LatestImportedLedgerEntries
        {
            get
            {
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].ImportedLedgerEntries
                    : 0;
            }
        }

        public DateTime LatestLastImportedLedgerEntryDate
        {
            get
            {
                // Returns DateTime.MinValue when nothing was imported in the period, and also for
                // a record made by the short Add overload, which stores MinValue.
                return ImportMadeInCurrPeriod() 
                    ? ImportItems[CurrItem()].LastImportedLedgerEntryDate
                    : DateTime.MinValue;
            }
        }
        public List<IJournalImportInfo> LatestDetailImportInfo
        {
            get
            {
                // Null means no import in the period; a record from the short Add overload returns
                // the empty list its constructor created.
                return ImportMadeInCurrPeriod()
                    ? ImportItems[CurrItem()].DetailImportInfo
                    : null;
            }
        }
    }
}
