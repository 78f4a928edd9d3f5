using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using System.ComponentModel;
namespace JournalEntryTestUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/JournalEntryTestUnit.cs
   namespace Units
   {
      [TUnitName("JournalEntryTestUnit")]
      static class JournalEntryTestUnit
      {
         static JournalEntryTestUnit()
         {
         }
      }
   }
#endif
   [TUnitName("JournalEntryTestUnit")]
   public partial class TTaJournal : System.IDisposable
   {
      [Browsable(false)]
      public TTaJournalEntryList JournalEntryList
      {
         get
         {
            return FJournalEntryList;
         }
      }
      [Browsable(false)]
      public string JournalId
      {
         get
         {
            return FJournalId;
         }
      }
      internal int FUniqueId;
      internal string FJournalId;
      internal TTaJournalEntryList FJournalEntryList;

      private static TTaJournalEntry FindJournalEntry( [In] TTaJournal Self, int UniqueId, ref int I)
      {
         while ((Self.JournalEntryList[I].UniqueId != UniqueId))
         {
            I++;
         }
         return Self.JournalEntryList[I];
      }

      public TTaJournal( int UniqueId, string JournalId)
      {
         FUniqueId = UniqueId;
         FJournalId = JournalId;
         FJournalEntryList = new TTaJournalEntryList();
      }
      protected internal bool Disposed_ = false;
      /// <summary>
      /// Frees the entry list once. Further calls do nothing.
      /// </summary>
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            FJournalEntryList.Free();
            Disposed_ = true;
         }
      }

      /// <summary>
      /// Loads the journal's entries dated within StartDate..EndDate inclusive, then attaches their
      /// ledger lines. The entries must be loaded first, because each ledger row is matched to an
      /// entry already in the list.
      /// </summary>
      public void FillFromDB( TaStatementUnit.ITaNotifyApp AppData, TTaAccountList AccountList, TDateTime StartDate, TDateTime EndDate)
      {
         System.Data.OleDb.OleDbDataReader reader = default(System.Data.OleDb.OleDbDataReader);
         int uniqueIdIndex = default(int);
         int journalEntryIdIndex = default(int);
         int originalIdIndex = default(int);
         int entryTextIndex = default(int);
         int entryDateIndex = default(int);
         int registeredDateIndex = default(int);
         int entryPosition = default(int);
         int ledgerUniqueIdIndex = default(int);
         int journalEntryUniqueIdIndex = default(int);
         int orderNumberIndex = default(int);
         int accountUniqueIdIndex = default(int);
         int ledgerTextIndex = default(int);
         int ledgerDateIndex = default(int);
         int amountIndex = default(int);
         AccountsDbUnit.TAccountsDatabase database = default(AccountsDbUnit.TAccountsDatabase);
         AccountsDbUnit.TAccountsDatabase ledgerDatabase = default(AccountsDbUnit.TAccountsDatabase);
         string sql = null;
         object[] parameters = null;
         AMTaDbQueryUnit.ITaDbQuery accountsManager = default(AMTaDbQueryUnit.ITaDbQuery);
         TTaJournalEntry journalEntry = default(TTaJournalEntry);
         accountsManager = (AMTaDbQueryUnit.ITaDbQuery)AppData.GetAccountsManager();
         database = (AccountsDbUnit.TAccountsDatabase)accountsManager.GetAccountsDatabase();
         // The date bounds are inclusive on both ends. The results are ordered by UniqueId to
         // match the sorted entry list.
         sql = "SELECT * FROM JournalEntries WHERE JournalUniqueId = ? AND ? <= JournalEntryDate AND " +
         "JournalEntryDate <= ? ORDER BY UniqueId;";
         parameters = new object[3];
         parameters[0] = this.FUniqueId;
         parameters[1] = StartDate;
         parameters[2] = EndDate;
         reader = database.InitDataReader(sql, parameters);
         try
         {
            uniqueIdIndex = reader.GetOrdinal("UniqueId");
            journalEntryIdIndex = reader.GetOrdinal("JournalEntryId");
            originalIdIndex = reader.GetOrdinal("JournalEntryOriginalId");
            entryTextIndex = reader.GetOrdinal("JournalEntryText");
            entryDateIndex = reader.GetOrdinal("JournalEntryDate");
            registeredDateIndex = reader.GetOrdinal("JournalEntryRegisteredDate");
            while (reader.Read())
            {
               // Text columns use "as string", so a DB null becomes null. A null in an id or date
               // column would make its cast throw.
               FJournalEntryList.Add(new TTaJournalEntry( this, ((int)reader[uniqueIdIndex]), (reader[journalEntryIdIndex] as string), (reader[originalIdIndex] as string), (reader[entryTextIndex] as string), ((TDateTime)(System.DateTime)reader[entryDateIndex]), ((TDateTime)(System.DateTime)reader[registeredDateIndex])));
            }
         }
         finally
         {
            // The reader is closed in the finally block so the connection is released before the
            // second query, even when a row throws.
            reader.Close();
            reader.Dispose();
            reader = null;
         }


         // The ledger query must apply the same journal and date filter as the entry query, so
         // every ledger row belongs to a loaded entry. It must also order by JournalEntryUniqueId
         // so that entryPosition only ever moves forward. Rows within one entry are not sorted by
         // order number.
         entryPosition = 0;
         ledgerDatabase = database;
         sql = "SELECT l.UniqueId, l.JournalEntryUniqueId, l.OrderNumberWithinJournalEntry, l.Ac" +
         "countUniqueId, l.LedgerEntryText, l.LedgerEntryDate, l.Amount FROM JournalEntr" +
         "ies j, LedgerEntries l WHERE j.JournalUniqueId = ? AND j.UniqueId = l.JournalE" +
         "ntryUniqueId AND ? <= j.JournalEntryDate AND j.JournalEntryDate <= ? ORDER BY " +
         "l.JournalEntryUniqueId;";
         parameters = new object[3];
         parameters[0] = this.FUniqueId;
         parameters[1] = StartDate;
         parameters[2] = EndDate;
         reader = ledgerDatabase.InitDataReader(sql, parameters);
         try
         {
            ledgerUniqueIdIndex = reader.GetOrdinal("UniqueId");
            journalEntryUniqueIdIndex = reader.GetOrdinal("JournalEntryUniqueId");
            orderNumberIndex = reader.GetOrdinal("OrderNumberWithinJournalEntry");
            accountUniqueIdIndex = reader.GetOrdinal("AccountUniqueId");
            ledgerTextIndex = reader.GetOrdinal("LedgerEntryText");
            ledgerDateIndex = reader.GetOrdinal("LedgerEntryDate");
            amountIndex = reader.GetOrdinal("Amount");
            while (reader.Read())
            {
               journalEntry = FindJournalEntry( this, ((int)reader[journalEntryUniqueIdIndex]), ref entryPosition);
               // Amount is read as a decimal and converted to Currency. The account is looked up
               // by its id in AccountList.
               journalEntry.Add(new TTaLedgerEntry( journalEntry, ((int)reader[ledgerUniqueIdIndex]), ((int)reader[orderNumberIndex]), (AccountList.FindAccount( ((int)reader[accountUniqueIdIndex]))), (reader[ledgerTextIndex] as string), ((TDateTime)(System.DateTime)reader[ledgerDateIndex]), ((Currency)reader.GetDecimal( amountIndex))));
            }
         }
         finally
         {
            reader.Close();
            reader.Dispose();
            reader = null;
         }


      }
      public void Free()
      {
         TObjectHelper.Free(this);
      }
      public TClass ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      public static string ClassName(TTaJournal.q Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      public static bool ClassNameIs(TTaJournal.q Self, [In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      public static TClass ClassParent(TTaJournal.q Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      public static System.Type ClassInfo(TTaJournal.q Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      public static bool InheritsFrom(TTaJournal.q Self, TClass AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      public static System.Reflection.MemberInfo MethodAddress(TTaJournal.q Self, [In] string AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      public static string MethodName(TTaJournal.q Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      public object FieldAddress([In] string AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }
      public void Dispatch(ref object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
   }
   [TUnitName("JournalEntryTestUnit")]
   public partial class TTaJournalEntryList : System.IDisposable
   {
      internal int GetCount()
      {
         return FList.Count;
      }
      internal TTaJournalEntry GetJournalEntry( int I)
      {
         return FList[I] as TTaJournalEntry;
      }
      internal bool GetOwnsObjects()
      {
         return FList.OwnsObjects;
      }
      internal void SetOwnsObjects([In] bool Value)
      {
         FList.OwnsObjects = Value;
      }
      /// <summary>
      /// Orders entries by UniqueId, ascending. The sorted list relies on this order for
      /// FindJournalEntry's forward scan.
      /// </summary>
      internal int CompJournalEntry( System.Object Obj1, System.Object Obj2)
      {
         int result = default(int);
         if (((Obj1 as TTaJournalEntry).FUniqueId < (Obj2 as TTaJournalEntry).FUniqueId))
         {
            result = -1;
         }
         else if (((Obj1 as TTaJournalEntry).FUniqueId > (Obj2 as TTaJournalEntry).FUniqueId))
         {
            result = 1;
         }
         else
         {
            result = 0;
         }
         return result;
      }
      protected internal bool Disposed_ = false;
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            FList.Free();
            Disposed_ = true;
         }
      }
      internal SortedObjectListUnit.TSortedObjectList FList;

      /// <summary>
      /// The list keeps its entries sorted through CompJournalEntry, so Add returns the sorted
      /// position and not necessarily the end of the list.
      /// </summary>
      public TTaJournalEntryList()
      {
         FList = new SortedObjectListUnit.TSortedObjectList();
         FList.CompareEvent = new SortedObjectListUnit.TCompareEvent(CompJournalEntry);
      }
      public int Add( TTaJournalEntry JournalEntry)
      {
         return FList.Add(JournalEntry);
      }

      public void Clear()
      {
         FList.Clear();
      }

      public void DeleteItem( int Index)
      {
         FList.Delete(Index);
      }

      public int IndexOf( System.Object AObject)
      {
         return FList.IndexOf(AObject);
      }

      [System.Runtime.CompilerServices.IndexerName("List")]
      [Browsable(false)]
      public TTaJournalEntry this[ int I]
      {
         get
         {
            return GetJournalEntry(I);
         }
      }
      [Browsable(false)]
      public int Count
      {
         get
         {
            return GetCount();
         }
      }
      [Browsable(false)]
      public bool OwnsObjects
      {
         get
         {
            return GetOwnsObjects();
         }
         set
         {
            SetOwnsObjects(value);
         }
      }
      public void Free()
      {
         TObjectHelper.Free(this);
      }
      public TClass ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      public static string ClassName(TTaJournalEntryList.r Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      public static bool ClassNameIs(TTaJournalEntryList.r Self, [In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      public static TClass ClassParent(TTaJournalEntryList.r Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      public static System.Type ClassInfo(TTaJournalEntryList.r Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      public static bool InheritsFrom(TTaJournalEntryList.r Self, TClass AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      public static System.Reflection.MemberInfo MethodAddress(TTaJournalEntryList.r Self, [In] string AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      public static string MethodName(TTaJournalEntryList.r Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      public object FieldAddress([In] string AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }
      public void Dispatch(ref object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
   }
}
