/*
 * Prints a VAT report by running the helper of each contents entry one after another. Body walks
 * the entries from IndexInList, prints each one, marks the next entry as new, advances the index
 * and starts a new page only between entries. Header lets the base print the query name and then
 * passes the page to the current entry's helper. Helpers of any type other than the journal-entry
 * and account helpers print nothing.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Borland.Delphi;
using TaStatementUnit;
using ReportTypesUnit;
using JournalEntryStatementUnit;
using AccountStatementUnit;
using AutomaticQueryBaseReportUnit.Units;
using AutomaticQueryBaseReportUnit;

namespace AutomaticQueryVATStatementUnit
{
    internal class TAutomaticVATReport : AutomaticQueryBaseReportUnit.TAutomaticQueryBaseReport
    {
        public override void Header(Int32 aPage)
        {
            base.Header(aPage);

            if (IndexInList < this.ContentsList.Count)
            {
                // The helper's type decides the dispatch, and an unrecognised helper adds nothing
                // beyond the base header.
                if ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass is TJournalEntryPrnPageHelpClass)
                {
                    ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass as TJournalEntryPrnPageHelpClass).Header(aPage);
                }
                else if ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass is TAccountPrnPageHelpClass)
                {
                    ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass as TAccountPrnPageHelpClass).Header(aPage);

                }
            }
        }

        public override void Body()
        {
            while (IndexInList < this.ContentsList.Count)
            {
                if ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass is TJournalEntryPrnPageHelpClass)
                {
                    ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass as TJournalEntryPrnPageHelpClass).Body();
                }
                else if ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass is TAccountPrnPageHelpClass)
                {
                    ((this.ContentsList.get_Items(IndexInList) as TContentsOnReport).PrnClass as TAccountPrnPageHelpClass).Body();
                }
                // Resetting the flag before advancing makes the base Header treat the next entry
                // as new and print its name without the suffix.
                NewQuery = true;
                //if any more, skip to a new page and print it
                IndexInList++;
                // A new page is started only when another entry follows. For example, with Count 2
                // the report gets a new page after entry 0, but after entry 1 the index becomes 2
                // and the loop ends without a trailing page.
                if (IndexInList < this.ContentsList.Count)
                {
                    this.NewPage();
                }
            }
            // By now IndexInList equals the count, so any later Header call prints only the base
            // header.
            base.Body();
        }

        public TAutomaticVATReport(ITaNotifyApp AppData, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, [In] String ReportName, [In] String ReportComment)
            : base(AppData, ExecuteOptions, ReportName, ReportComment)
        {//create
            //Intentionally empty
        }

    }
}
