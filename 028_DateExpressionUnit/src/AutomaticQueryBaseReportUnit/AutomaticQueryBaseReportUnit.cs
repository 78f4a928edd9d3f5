/*
 * Prints a report made of several query results in sequence, where each entry of a sorted contents
 * list pairs a query name with the helper object that prints it. Subclasses advance IndexInList
 * and set NewQuery as they finish entries. Header reads both: it prints the entry's name on its
 * own for the first page of an entry, and with an extra message string on later pages. The report
 * frees its contents list in Destroy, and each TContentsOnReport frees its helper when disposed.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TaStatementUnit;
using AccountsManagerInterfaceUnit;
using JournalEntryStatementUnit;
using SortedObjectListUnit;
using RendableReportUnit;
using ReportTypesUnit;
using AccountStatementUnit;

namespace AutomaticQueryBaseReportUnit
{
    [TUnitNameAttribute("AutomaticQueryBaseReportUnit")]
    public class TAutomaticQueryBaseReport : TaBaseReportUnit.TTaBaseReport
    {
        /// <summary>
        /// Each item is cast to TContentsOnReport when read, and Destroy frees the list together
        /// with the report.
        /// </summary>
        internal TSortedObjectList FContentsList;
        /// <summary>
        /// Index of the entry being printed; it starts at zero, and once it equals the list count
        /// no entry heading is printed.
        /// </summary>
        internal Int32 FIndexInList;
        /// <summary>
        /// Set to true by the constructor so that the first Header call for the first entry prints
        /// the bare query name.
        /// </summary>
        internal Boolean FNewQuery;

        protected internal Int32 IndexInList
        {
            get
            {
                return FIndexInList;
            }
            set
            {
                FIndexInList = value;
            }
        }

        protected internal Boolean NewQuery
        {
            get
            {
                return FNewQuery;
            }
            set
            {
                FNewQuery = value;
            }
        }

        public TAutomaticQueryBaseReport(ITaNotifyApp AppData, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, [In] String ReportName, [In] String ReportComment)
            : base(AppData, ExecuteOptions, ReportName, ReportComment)
        {//create
            NewQuery = true;
        }

        //destroy
        public override void Destroy()
        {//destroy
            if (!Disposed_)
            {//destroy
                // The contents list is freed before the base teardown, and the Disposed_ guard
                // turns repeated calls into no-ops.
                FContentsList.Free();
                base.Destroy();
                Disposed_ = true;
            }//destroy
        }

        [System.ComponentModel.Browsable(false)]
        public TSortedObjectList ContentsList
        {
            get
            {
                return FContentsList;
            }
            set
            {
                FContentsList = value;
            }
        }

        public override void Header(Int32 aPage)
        {
            String TempStr;
            base.Header(aPage);

            // Once every entry has been printed, only the base header appears; for example, with
            // Count 3 and IndexInList 3 this block is skipped.
            if (IndexInList < FContentsList.Count)
            {
                TempStr = (FContentsList.get_Items(IndexInList) as TContentsOnReport).NameOfQuery;
                // On the first page of an entry the name prints alone and the flag is cleared.
                // Every later page of the same entry gets the name plus the message suffix.
                if (NewQuery)
                {
                    NewQuery = false;
                }
                else
                {
                    TempStr = TempStr + " " + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr291;
                }
                this.TextPrint(TempStr, 0d, "NB", TTabAlignment.taLeft);
                this.NewRow();
            }
        }

        /// <summary>
        /// Only delegates to the base; subclasses print the entries themselves.
        /// </summary>
        public override void Body()
        {
            //print body
            base.Body();
        }
    }

    [TUnitNameAttribute("AutomaticQueryBaseReportUnit")]
    public class TContentsOnReport : System.IDisposable
    {
        public String NameOfQuery;
        public System.Object PrnClass;
        protected internal Boolean Disposed_;

        /// <summary>
        /// Disposing frees the helper object, and the Disposed_ flag keeps it from being freed
        /// twice.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                TObjectHelper.Free(PrnClass);
                Disposed_ = true;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public System.Object FieldAddress([In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
