/*
 * Holds journal entries in a TSortedInterfaceList and exposes them through IJournalEntryList. Each
 * explicit interface member forwards to an internal method of the same name. The list either
 * starts empty and is filled with Add, or is loaded from the database by running a journal entry
 * query's SQL and turning each row into a TJournalEntry, up to the query's record limit. Lookup by
 * UniqueId and Modify both scan the list from the start. GetInstance lets code that holds only the
 * interface get back the concrete object, and Dispose frees the inner list once.
 */
using System;

using AccountsDbUnit;
using AMConstantsUnit;
using AccountsManagerInterfaceUnit;
using SortedInterfaceListUnit;
using Borland.Vcl;

namespace AMJournalEntryUnit
{
    public partial class TJournalEntryList : System.IDisposable, IJournalEntryList, IGetInstance
    {
        internal IAccountsManager FAccountsManager;
        internal TSortedInterfaceList FList;
        protected internal bool Disposed_;
        internal IJournalEntry GetJournalEntry(int AIndex)
        {
            return (IJournalEntry)FList[AIndex];
        }
        IJournalEntry IJournalEntryList.GetJournalEntry(int AIndex)
        {
            return GetJournalEntry(AIndex);
        }
        internal int GetCount()
        {
            return FList.Count;
        }
        int IJournalEntryList.GetCount()
        {
            return GetCount();
        }
        /// <summary>
        /// Starts from the total and subtracts one for each cancelled entry. For example, 5 entries
        /// with 2 cancelled gives 3, and an empty list gives 0.
        /// </summary>
        internal int GetNonCancelledCount()
        {
            int result;
            int i;
            int Count;
            int FinalResult;
            Count = FList.Count;
            FinalResult = FList.Count - 1;
            for (i = 0; i <= FinalResult; i ++)
                if (((IJournalEntry)FList[i]).Cancelled)
                    Count = Count - 1;
            result = Count;
            return result;
        }
        int IJournalEntryList.GetNonCancelledCount()
        {
            return GetNonCancelledCount();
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
        /// Returns the first entry whose UniqueId matches, or null when none does. If ids are
        /// duplicated, only the earliest entry in the list is found.
        /// </summary>
        internal IJournalEntry GetJournalEntryByUniqueId(int UniqueId)
        {
            IJournalEntry result;
            int I;
            int FinalResult;
            FinalResult = FList.Count - 1;
            for (I = 0; I <= FinalResult; I ++)
                if (((IJournalEntry)FList[I]).UniqueId == UniqueId)
                    {result = (IJournalEntry)FList[I]; return result;}
            result = null;
            return result;
        }
        IJournalEntry IJournalEntryList.GetJournalEntryByUniqueId(int UniqueId)
        {
            return GetJournalEntryByUniqueId(UniqueId);
        }
        public TJournalEntryList(IAccountsManager AAccountsManager)
        {
            FAccountsManager = AAccountsManager;
            FList = new TSortedInterfaceList();
            // Sorting is switched off, so positions follow the order of Add calls; for the query
            // constructor that is the reader's row order.
            FList.Sorted = false;
        }
        
        public TJournalEntryList(IAccountsManager AAccountsManager, IJournalEntryQuery Query, TAccountsDatabase DB) : this(AAccountsManager)
        {
            System.Data.OleDb.OleDbDataReader DataReader;
            string CommandText;
            // Query must be backed by a TJournalEntryQuery, because both the SQL text and the
            // record limit come from that concrete object.
            CommandText = TJournalEntryQuery.GetInstance(Query).GetCommandText(DB);
            DataReader = DB.InitDataReader(CommandText);
            try
            {
                int Id;
                int MaxRecords;
                Id = 0;
                MaxRecords = TJournalEntryQuery.GetInstance(Query).GetMaxRecords();
                // A MaxRecords of zero or less means no limit. Otherwise loading stops after that
                // many rows: MaxRecords 10 on a 25-row result loads 10 entries.
                while (DataReader.Read() && (MaxRecords <= 0 || Id < MaxRecords))
                {
                    FList.Add(new TJournalEntry(DB, DataReader));
                    Id ++;
                }
            }
            finally
            {
                DataReader.Close();
                DataReader.Dispose();
            }
        }
        
        /// <summary>
        /// The Disposed_ flag makes the inner list be freed only once; later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (! Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }
        
        // Procs
        public void Add(IJournalEntry JournalEntry)
        {
            FList.Add(JournalEntry);
        }
        /// <summary>
        /// Finds the first stored entry with the same UniqueId and copies the argument's data into
        /// it through Assign, so other holders of that stored object see the change. When no entry
        /// matches, nothing happens and the argument is not added. The stored entry must expose
        /// IGetInstance and be a TJournalEntry.
        /// </summary>
        public void Modify(IJournalEntry JournalEntry)
        {
            int Id;
            int FinalResult;
            FinalResult = FList.Count - 1;
            for (Id = 0; Id <= FinalResult; Id ++)
                if (((IJournalEntry)FList[Id]).UniqueId == JournalEntry.UniqueId)
                    {
                        ((TJournalEntry)((IGetInstance)FList[Id]).GetInstance()).Assign(JournalEntry);
                        break;
                    }
        }
        
        // Methods
        public static TJournalEntryList GetInstance(IJournalEntryList JournalEntryList)
        {
            // The argument must implement IGetInstance and return a TJournalEntryList; otherwise
            // either cast throws InvalidCastException.
            return (TJournalEntryList)((IGetInstance)JournalEntryList).GetInstance();
        }
    }
}
