/*
 * Loads ledger entries into a TSortedInterfaceList behind ILedgerEntryList, and defines
 * TJournalEntryMetaModel, a small record holding a journal entry's date, journal id and entry id.
 * Each loading constructor first chains to the basic one and then opens an OleDb reader for its
 * SQL. It builds a TLedgerEntry.TFieldIndex from the reader's columns once and turns every row
 * into a TLedgerEntry. The SQL comes from a ledger entry query object, from a journal id with an
 * optional financial year, or from text the caller supplies. The caller-text form can also fill a
 * list with one meta model per row.
 */
using System;

using AccountsDbUnit;
using AMConstantsUnit;
using AccountsManagerInterfaceUnit;
using SortedInterfaceListUnit;
using Borland.Delphi;
using Borland.Vcl;

namespace AMLedgerEntryUnit
{
    public partial class TLedgerEntryList : System.IDisposable, ILedgerEntryList, IGetInstance
    {
        internal IAccountsManager FAccountsManager;
        internal TSortedInterfaceList FList;
        protected internal bool Disposed_;
        internal ILedgerEntry GetLedgerEntry(int AIndex)
        {
            return (ILedgerEntry)FList[AIndex];
        }
        ILedgerEntry ILedgerEntryList.GetLedgerEntry(int AIndex)
        {
            return GetLedgerEntry(AIndex);
        }
        internal int GetCount()
        {
            return FList.Count;
        }
        int ILedgerEntryList.GetCount()
        {
            return GetCount();
        }
        internal object GetInstance()
        {
            return this;
        }
        object IGetInstance.GetInstance()
        {
            return GetInstance();
        }
        /// <summary>
        /// Doubles each double quote so a journal id can sit inside the double-quoted string
        /// literals built below; for example, ab"c becomes ab""c. A null argument is returned
        /// unchanged.
        /// </summary>
        private static string EscapeSqlText(string AText)
        {
            if (AText == null)
                return AText;
            return AText.Replace("\"", "\"\"");
        }
        public TLedgerEntryList(IAccountsManager AAccountsManager)
        {
            FAccountsManager = AAccountsManager;
            FList = new TSortedInterfaceList();
            FList.Sorted = false;
        }
        
        public TLedgerEntryList(IAccountsManager AAccountsManager, ILedgerEntryQuery AQuery, TAccountsDatabase DB) : this(AAccountsManager)
        {
            System.Data.OleDb.OleDbDataReader DataReader;
            TLedgerEntry.TFieldIndex FieldIndex;
            string CommandText;
            // Unlike the journal entry list, no record limit is applied here, so every row the
            // query returns is loaded.
            CommandText = TLedgerEntryQuery.GetInstance(AQuery).GetCommandText();
            DataReader = DB.InitDataReader(CommandText);
            try
            {
                // The column positions are resolved once, before the loop, and the same field
                // index is shared by every row's TLedgerEntry.
                FieldIndex = new TLedgerEntry.TFieldIndex(DataReader);
                while (DataReader.Read())
                    FList.Add(new TLedgerEntry(DB, FieldIndex, DataReader));
            }
            finally
            {
                DataReader.Close();
                DataReader.Dispose();
            }
        }
        
        public TLedgerEntryList(IAccountsManager AAccountsManager, IJournal AJournal, int AFinancialYearUniqueId, TAccountsDatabase DB) : this(AAccountsManager)
        {
            System.Data.OleDb.OleDbDataReader DataReader;
            // A financial year id of -1 means no year filter: the result is every ledger entry
            // under journal entries of the journal with this JournalId, across all years.
            if (AFinancialYearUniqueId == -1)
                DataReader = DB.InitDataReader(Borland.Vcl.Units.SysUtils.Format("SELECT Journals.JournalId, LedgerEntries.* FROM (Journals INNER JOIN JournalEntries ON Journals.UniqueId = JournalEntries.JournalUniqueId) INNER JOIN LedgerEntries ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId WHERE (((Journals.JournalId)=\"%s\"))", EscapeSqlText(AJournal.JournalId)));
            else
                DataReader = DB.InitDataReader(Borland.Vcl.Units.SysUtils.Format("SELECT Journals.JournalId, FinancialYears.UniqueId, LedgerEntries.* FROM FinancialYears INNER JOIN (Periods INNER JOIN ((Journals INNER JOIN JournalEntries ON Journals.UniqueId = JournalEntries.JournalUniqueId) INNER JOIN LedgerEntries ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId) ON Periods.UniqueId = JournalEntries.PeriodUniqueId) ON FinancialYears.UniqueId = Periods.FinancialYearUniqueId WHERE (((Journals.JournalId)=\"%s\") AND ((FinancialYears.UniqueId)=%d));", EscapeSqlText(AJournal.JournalId), AFinancialYearUniqueId));
            TLedgerEntry.TFieldIndex FieldIndex;
            FieldIndex = null;
            try
            {
                FieldIndex = new TLedgerEntry.TFieldIndex(DataReader);
                while (DataReader.Read())
                    FList.Add(new TLedgerEntry(DB, FieldIndex, DataReader));
            }
            finally
            {
                // Only this constructor frees the field index in its finally block.
                FieldIndex.Free();
                DataReader.Close();
                DataReader.Dispose();
            }
        }
        
       /// <summary>
       /// The caller's SQL is run as given. It must return the LedgerEntries columns the field
       /// index expects. When JournalMetaModels is passed, it must also return JournalEntryDate,
       /// JournalId and JournalEntryId.
       /// </summary>
       public TLedgerEntryList(IAccountsManager AAccountsManager, string aSQL, TAccountsDatabase DB, TObjectList JournalMetaModels) : this(AAccountsManager)
       {
          var DataReader = DB.InitDataReader(aSQL);
          try
          {
            var FieldIndex = new TLedgerEntry.TFieldIndex(DataReader);         
            int datetimeIdx;
            int JournalIdIdx = 0;
            int JournalEntryIdIdx = 0;
            // The extra column positions are looked up only when meta models are wanted. With a
            // null list, datetimeIdx is -1 and both id positions stay 0, and none of them is read.
            if (JournalMetaModels != null)
            {
              datetimeIdx = DataReader.ColumnIndex("JournalEntryDate");
              JournalIdIdx = DataReader.ColumnIndex("JournalId");
              JournalEntryIdIdx = DataReader.ColumnIndex("JournalEntryId");
            }
            else
              datetimeIdx = -1;
            while (DataReader.Read())
            {
              FList.Add(new TLedgerEntry(DB, FieldIndex, DataReader));
              // One meta model is added per ledger row, in the same order. If both lists start
              // empty, JournalMetaModels[i] describes the journal entry of ledger entry i. A
              // DBNull in JournalEntryDate makes the DateTime cast throw. JournalId or
              // JournalEntryId values that are not strings become null through the as cast.
              if (JournalMetaModels != null)
              {
                var Jm = new TJournalEntryMetaModel();
                Jm.FDateTime = (TDateTime)(DateTime)DataReader[datetimeIdx];
                Jm.FSerie = DataReader[JournalIdIdx] as string;
                Jm.FNumber = DataReader[JournalEntryIdIdx] as string;
                JournalMetaModels.Add(Jm);
              }
            }
          }
          finally
          {
            DataReader.Close();
            DataReader.Dispose();
          }
        }
   
        public virtual void Dispose()
        {
            if (! Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }
        
        // Methods
        public static TLedgerEntryList GetInstance(ILedgerEntryList LedgerEntryList)
        {
            return (TLedgerEntryList)((IGetInstance)LedgerEntryList).GetInstance();
        }
    }
}

namespace AMLedgerEntryUnit
{
    /// <summary>
    /// Read-only from outside; its fields are set directly by the caller-SQL ledger entry
    /// constructor.
    /// </summary>
    public class TJournalEntryMetaModel
    {
        internal TDateTime FDateTime;
        internal string FSerie;
        internal string FNumber;
        /// <summary>
        /// Joins the series and number with one space: series SJ and number 12 give "SJ 12".
        /// </summary>
        protected internal string GetSerieAndNumberId()
        {
            return Borland.Vcl.Units.SysUtils.Format("%s %s", FSerie, FNumber);
        }
        
        // Props
        [System.ComponentModel.Browsable(false)]
        public TDateTime DateTimeRecord
        {
            get
            {
                return FDateTime;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string SerieAndNumberId
        {
            get
            {
                return GetSerieAndNumberId();
            }
        }
    }
}
