using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.VclRtl;

// Included units 
using SortedObjectListUnit;
using System.Data.OleDb;

// external unit names
using AccountsDbUnit;
using AMTaDbQueryUnit;



// Form unit names

namespace JournalEntryTestUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/JournalEntryTestUnit.cs
    namespace Units
    {
        public class JournalEntryTestUnit
        {
        }
    }
#endif
    /// <summary>
    /// Summary description for TTaJournalEntry.
    /// </summary>
    [TUnitName("JournalEntryTestUnit")]
    public partial class TTaJournalEntry : IDisposable
    {
        internal TTaJournal FParentJournal;
        internal int FUniqueId;
        internal string FJournalEntryId;
        internal string FJournalEntryOriginalId;
        internal string FJournalEntryText;
        internal TDateTime FJournalEntryDate;
        internal TDateTime FJournalEntryRegisteredDate;
        internal TTaLedgerEntryList FLedgerEntryList;

		protected internal bool Disposed_;

// TTaJournalEntry methods

        internal int GetCount()
        {
          return FLedgerEntryList.Count;
        }

        /// <summary>
        /// The journal entry starts with an empty ledger entry list, which it owns. Postings are
        /// attached afterwards through Add.
        /// </summary>
        public TTaJournalEntry(TTaJournal ParentJournal, int UniqueId, string JournalEntryId, 
	   string JournalEntryOriginalId, string JournalEntryText, TDateTime JournalEntryDate,
	   TDateTime JournalEntryRegisteredDate)
        {
          FParentJournal = ParentJournal;
          FUniqueId = UniqueId;
          FJournalEntryId = JournalEntryId;
          FJournalEntryOriginalId = JournalEntryOriginalId;
          FJournalEntryText = JournalEntryText;
          FJournalEntryDate = JournalEntryDate;
          FJournalEntryRegisteredDate = JournalEntryRegisteredDate;
          // The list is always created here, so Count, the sum methods and LedgerEntryList never
          // see a null list before Dispose runs.
          FLedgerEntryList = new TTaLedgerEntryList();
        }
        /// <summary>
        /// Frees the ledger entry list that the constructor created. The Disposed_ flag makes a
        /// second call do nothing. Whether the TTaLedgerEntry objects are freed as well depends on
        /// the list's OwnsObjects setting.
        /// </summary>
        public virtual void Dispose()
        {
          if (!Disposed_)
          {
            FLedgerEntryList.Free();
            Disposed_ = true;
          }
        }

        /// <summary>
        /// Postings are not checked against this entry's id or its parent, so the caller must make
        /// sure LedgerEntry.ParentJournalEntry refers to this entry.
        /// </summary>
        public void Add(TTaLedgerEntry LedgerEntry)
        {
          FLedgerEntryList.Add(LedgerEntry);
        }

        /// <summary>
        /// Adds up only the positive amounts, so debits are stored as positive values. For amounts
        /// 100, -60 and -40 this returns 100; zero amounts count on neither side.
        /// </summary>
        public Currency GetSumDebit()
        {
          Currency Result;
          int I;
          
          Result = 0;
          for (I = 0; I <= FLedgerEntryList.Count - 1; I++)
          {
            // The indexer goes through GetLedgerEntry, which returns null when an item is not a
            // TTaLedgerEntry; reading Amount from such an item would throw.
            if (FLedgerEntryList[I].Amount > 0)
              Result += FLedgerEntryList[I].Amount;
          }
          return Result;
        }

        /// <summary>
        /// Returns the credit side as a positive total by subtracting each negative amount. For
        /// 100, -60 and -40 this gives 100, which equals GetSumDebit for a balanced entry. An entry
        /// with no postings returns 0 from both methods.
        /// </summary>
        public Currency GetSumCredit()
        {
          Currency Result;
          int I;
          
          Result = 0;
          for (I = 0; I <= FLedgerEntryList.Count - 1; I++)
          {
            if (FLedgerEntryList[I].Amount < 0)
              Result -= FLedgerEntryList[I].Amount;
          }
          return Result;
        }

// TTaJournalEntry properties
[System.ComponentModel.Browsable(false)]
public TTaJournal ParentJournal
{
  get { return FParentJournal; }
}

[System.ComponentModel.Browsable(false)]
public int UniqueId
{
  get { return FUniqueId; }
}

[System.ComponentModel.Browsable(false)]
public string JournalEntryId
{
  get { return FJournalEntryId; }
}

[System.ComponentModel.Browsable(false)]
public string JournalEntryOriginalId
{
  get { return FJournalEntryOriginalId; }
}

[System.ComponentModel.Browsable(false)]
public string JournalEntryText
{
  get { return FJournalEntryText; }
}

[System.ComponentModel.Browsable(false)]
public TDateTime JournalEntryDate
{
  get { return FJournalEntryDate; }
}

[System.ComponentModel.Browsable(false)]
public TDateTime JournalEntryRegisteredDate
{
  get { return FJournalEntryRegisteredDate; }
}

[System.ComponentModel.Browsable(false)]
public TTaLedgerEntryList LedgerEntryList
{
  get { return FLedgerEntryList; }
}

[System.ComponentModel.Browsable(false)]
public int Count
{
  get { return GetCount(); }
}
        public void Free()
        {
           TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
           return TObjectHelper.ClassType(this);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string ClassName(MetaClass Self)
        {
           return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool ClassNameIs(MetaClass Self, 
	   [In] string Name)
        {
           return TObjectHelper.ClassNameIs(Self,  Name);
        }

        [TMethod(MethodKind.mkClassFunction)]  public static TClass ClassParent(MetaClass Self)
        {
           return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static Type ClassInfo(MetaClass Self)
        {
           return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool InheritsFrom(MetaClass Self, 
	   TClass AClass)
        {
           return TObjectHelper.InheritsFrom(Self,  AClass);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, 
	   [In] string AName)
        {
           return TObjectHelper.MethodAddress(Self,  AName);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
           return TObjectHelper.MethodName(Self,  ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
           return TObjectHelper.FieldAddress(this,  AName);
        }
        
        public void Dispatch(ref object Message)
        {
           TObjectHelper.Dispatch(this,  ref Message);
        }
        
        static TTaJournalEntry()
        {
           // Forces the static constructor of the unit class to run before this type is used, so
           // any unit-level initialisation happens first.
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalEntryTestUnit).TypeHandle);
        }
    }
    /// <summary>
    /// Summary description for TTaLedgerEntryList.
    /// </summary>
    [TUnitName("JournalEntryTestUnit")]
    public partial class TTaLedgerEntryList : IDisposable
    {
        internal TSortedObjectList FList;

		protected internal bool Disposed_;

// TTaLedgerEntryList methods

        internal int GetCount()
        {
          return FList.Count;
        }

        internal TTaLedgerEntry GetLedgerEntry(int I)
        {
          TTaLedgerEntry Result;
          
          // Uses "as", so an item of some other type comes back as null instead of throwing an
          // exception.
          Result = FList[I] as TTaLedgerEntry;
          return Result;
        }

        internal bool GetOwnsObjects()
        {
          return FList.OwnsObjects;
        }

        /// <summary>
        /// OwnsObjects is passed straight to the sorted list; whether Delete, Remove, Clear and
        /// Dispose free the items follows that setting.
        /// </summary>
        internal void SetOwnsObjects([In] bool Value)
        {
          FList.OwnsObjects = Value;
        }

        internal int CompLedgerEntry(object Obj1, object Obj2)
        {
          int Result;
          
          // Ledger entries are ordered only by FUniqueId; FOrderNumberWithinJournalEntry plays no
          // part, so the list order follows the ids rather than the posting order within the
          // entry.
          if ((Obj1 as TTaLedgerEntry).FUniqueId < (Obj2 as TTaLedgerEntry).FUniqueId)
            Result = -1;
          else
          {
            if ((Obj1 as TTaLedgerEntry).FUniqueId > (Obj2 as TTaLedgerEntry).FUniqueId)
              Result = 1;
            else
              Result = 0;
          }
          return Result;
        }

        public TTaLedgerEntryList()
        {
          FList = new TSortedObjectList();
          // The comparer must be assigned before anything is added, since the sorted list uses it
          // to place each item by unique id.
          FList.CompareEvent = CompLedgerEntry;
        }
        /// <summary>
        /// Frees the sorted list exactly once, guarded by Disposed_; its items go with it only when
        /// OwnsObjects is set.
        /// </summary>
        public virtual void Dispose()
        {
          if (!Disposed_)
          {
            FList.Free();
            Disposed_ = true;
          }
        }

        public void Add(TTaLedgerEntry LedgerEntry)
        {
          FList.Add(LedgerEntry); 
        }

        public void Clear()
        {
          FList.Clear();
        }
        
        public void DeleteItem(int Index)
        {
          FList.Delete(Index);
        }

        /// <summary>
        /// Returns the index the item had before it was removed, as the sorted list reports it.
        /// </summary>
        public int Remove(TTaLedgerEntry LedgerEntry)
        {
          return FList.Remove(LedgerEntry);
        }

        /// <summary>
        /// Extract hands back the item without going through the list's OwnsObjects handling, so
        /// the caller then owns the returned entry.
        /// </summary>
        public TTaLedgerEntry Extract(TTaLedgerEntry LedgerEntry)
        {
          return FList.Extract(LedgerEntry) as TTaLedgerEntry;
        }

        public int IndexOf(object AObject)
        {
          return FList.IndexOf(AObject);
        }
		[System.Runtime.CompilerServices.IndexerName("List")]
        [System.ComponentModel.Browsable(false)]
        public TTaLedgerEntry this[int I]
        {
          get { return GetLedgerEntry(I); }
        }
        
		[System.ComponentModel.Browsable(false)]
        public int Count
        {
          get { return GetCount(); }
        }
        
		[System.ComponentModel.Browsable(false)]
        public bool OwnsObjects
        {
          get { return GetOwnsObjects(); }
		  [param: In]set { SetOwnsObjects(value); }
        }

        public void Free()
        {
           TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
           return TObjectHelper.ClassType(this);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string ClassName(MetaClass Self)
        {
           return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool ClassNameIs(MetaClass Self, 
	   [In] string Name)
        {
           return TObjectHelper.ClassNameIs(Self,  Name);
        }

        [TMethod(MethodKind.mkClassFunction)]  public static TClass ClassParent(MetaClass Self)
        {
           return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static Type ClassInfo(MetaClass Self)
        {
           return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool InheritsFrom(MetaClass Self, 
	   TClass AClass)
        {
           return TObjectHelper.InheritsFrom(Self,  AClass);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, 
	   [In] string AName)
        {
           return TObjectHelper.MethodAddress(Self,  AName);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
           return TObjectHelper.MethodName(Self,  ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
           return TObjectHelper.FieldAddress(this,  AName);
        }
        
        public void Dispatch(ref object Message)
        {
           TObjectHelper.Dispatch(this,  ref Message);
        }
        
        static TTaLedgerEntryList()
        {
           // Same unit initialisation as in TTaJournalEntry, run before the list type is first
           // used.
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalEntryTestUnit).TypeHandle);
        }
    }
    /// <summary>
    /// Summary description for TTaLedgerEntry.
    /// </summary>
    [TUnitName("JournalEntryTestUnit")]
    public partial class TTaLedgerEntry
    {
        internal TTaJournalEntry FParentJournalEntry;
        internal int FUniqueId;
        /// <summary>
        /// Holds the posting's position within its journal entry. It is kept apart from FUniqueId,
        /// which is the key that fixes sort order in TTaLedgerEntryList.
        /// </summary>
        internal int FOrderNumberWithinJournalEntry;
        internal TTaAccount FAccount;
        internal string FLedgerEntryText;
        internal TDateTime FLedgerEntryDate;
        /// <summary>
        /// Signed amount: a positive value is counted as debit and a negative value as credit by
        /// the journal entry's sum methods.
        /// </summary>
        internal Currency FAmount;

// TTaLedgerEntry methods
        public TTaLedgerEntry(TTaJournalEntry ParentJournalEntry, int UniqueId, 
	   int OrderNumberWithinJournalEntry, TTaAccount Account, string LedgerEntryText, 
	   TDateTime LedgerEntryDate, Currency Amount)
        {
          FParentJournalEntry = ParentJournalEntry;
          FUniqueId = UniqueId;
          FOrderNumberWithinJournalEntry = OrderNumberWithinJournalEntry;
          FAccount = Account;
          FLedgerEntryText = LedgerEntryText;
          FLedgerEntryDate = LedgerEntryDate;
          FAmount = Amount;
        }


// TTaLedgerEntry properties
[System.ComponentModel.Browsable(false)]
public TTaJournalEntry ParentJournalEntry
{
  get { return FParentJournalEntry; }
}

[System.ComponentModel.Browsable(false)]
public int UniqueId
{
  get { return FUniqueId; }
}

[System.ComponentModel.Browsable(false)]
public int OrderNumberWithinJournalEntry
{
  get { return FOrderNumberWithinJournalEntry; }
}

[System.ComponentModel.Browsable(false)]
public TTaAccount Account
{
  get { return FAccount; }
}

[System.ComponentModel.Browsable(false)]
public string LedgerEntryText
{
  get { return FLedgerEntryText; }
}

[System.ComponentModel.Browsable(false)]
public TDateTime LedgerEntryDate
{
  get { return FLedgerEntryDate; }
}

[System.ComponentModel.Browsable(false)]
public Currency Amount
{
  get { return FAmount; }
}
        public void Free()
        {
           TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
           return TObjectHelper.ClassType(this);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string ClassName(MetaClass Self)
        {
           return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool ClassNameIs(MetaClass Self, 
	   [In] string Name)
        {
           return TObjectHelper.ClassNameIs(Self,  Name);
        }

        [TMethod(MethodKind.mkClassFunction)]  public static TClass ClassParent(MetaClass Self)
        {
           return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static Type ClassInfo(MetaClass Self)
        {
           return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool InheritsFrom(MetaClass Self, 
	   TClass AClass)
        {
           return TObjectHelper.InheritsFrom(Self,  AClass);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, 
	   [In] string AName)
        {
           return TObjectHelper.MethodAddress(Self,  AName);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
           return TObjectHelper.MethodName(Self,  ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
           return TObjectHelper.FieldAddress(this,  AName);
        }
        
        public void Dispatch(ref object Message)
        {
           TObjectHelper.Dispatch(this,  ref Message);
        }
        
        static TTaLedgerEntry()
        {
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalEntryTestUnit).TypeHandle);
        }
    }
    /// <summary>
    /// Summary description for TTaJournalList.
    /// </summary>
    [TUnitName("JournalEntryTestUnit")]
    public partial class TTaJournalList : IDisposable
    {
        internal TSortedObjectList FList;

		protected internal bool Disposed_;

// TTaJournalList methods

        internal int GetCount()
        {
          return FList.Count;
        }

        internal TTaJournal GetJournal(int I)
        {
          TTaJournal Result;
          
          // Same lenient cast as in the ledger entry list: a non-journal item reads as null.
          Result = FList[I] as TTaJournal;
          return Result;
        }

        internal bool GetOwnsObjects()
        {
          return FList.OwnsObjects;
        }

        internal void SetOwnsObjects([In] bool Value)
        {
          FList.OwnsObjects = Value;
        }

        internal int CompJournal(object Obj1, object Obj2)
        {
          int Result;
          
          // Journals are ordered by FUniqueId alone, so two journals with the same id compare as
          // equal (0), whatever their JournalId.
          if ((Obj1 as TTaJournal).FUniqueId < (Obj2 as TTaJournal).FUniqueId)
            Result = -1;
          else
          {
            if ((Obj1 as TTaJournal).FUniqueId > (Obj2 as TTaJournal).FUniqueId)
              Result = 1;
            else
              Result = 0;
          }
          return Result;
        }

        public TTaJournalList()
        {
          FList = new TSortedObjectList();
          // Same rule as the ledger entry list: the comparer is set right after construction, so
          // every journal added goes in by unique id.
          FList.CompareEvent = CompJournal;
        }
        /// <summary>
        /// Frees the journal list once; the journals loaded by FillFromDB are released with it only
        /// when OwnsObjects is true.
        /// </summary>
        public virtual void Dispose()
        {
          if (!Disposed_)
          {
            FList.Free();
            Disposed_ = true;
          }
        }

        public void Clear()
        {
          FList.Clear();
        }
        
        public void DeleteItem(int Index)
        {
          FList.Delete(Index);
        }

        public void FillFromDB(TaStatementUnit.ITaNotifyApp AppData)
        {
        	AccountsDbUnit.TAccountsDatabase AccountsDb;
        	OleDbDataReader V;
        	int E, C;
          
          // Reaches the accounts database through the application notifier; the casts mean the
          // accounts manager must implement ITaDbQuery and return a TAccountsDatabase, or an
          // InvalidCastException is thrown before any reader is opened.
          AccountsDb = (AccountsDbUnit.TAccountsDatabase)((ITaDbQuery)AppData.GetAccountsManager()).GetAccountsDatabase();
          // Loads every row of the Journals table in one pass; nothing is filtered here, so the
          // journal list holds exactly what the table holds.
          V = AccountsDb.InitDataReader("SELECT * FROM Journals;");
		  // The reader is only released in the finally block, so a failure in GetOrdinal, Read or
		  // the TTaJournal constructor still closes it and frees the connection's reader slot.
		  try
          {          	
            // Column ordinals are looked up once, before the loop, so each row is read by index
            // rather than by name; a missing column makes GetOrdinal throw
            // IndexOutOfRangeException here.
            E = V.GetOrdinal("UniqueId");
            C = V.GetOrdinal("JournalId");
            // FillFromDB never clears the list first, so calling it twice adds every journal
            // again.
            while (V.Read())
              FList.Add(new TTaJournal((int)V[E], V[C] as string));
		  }
		  finally
		  {
            // Close comes before Dispose so the reader is shut explicitly; setting V to null
            // afterwards only drops the local reference.
            V.Close();
			  V.Dispose();
			  V = null;
		  }
        }

        public int IndexOf(object AObject)
        {
          return FList.IndexOf(AObject);
        }

		[System.Runtime.CompilerServices.IndexerName("Journals")]
		[System.ComponentModel.Browsable(false)]
        public TTaJournal this[int I]
        {
          get { return GetJournal(I); }
        }
        
		[System.ComponentModel.Browsable(false)]
        public int Count
        {
          get { return GetCount(); }
        }
        
		[System.ComponentModel.Browsable(false)]
        public bool OwnsObjects
        {
          get { return GetOwnsObjects(); }
		  [param: In]set { SetOwnsObjects(value); }
        }

        public void Free()
        {
           TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
           return TObjectHelper.ClassType(this);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string ClassName(MetaClass Self)
        {
           return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool ClassNameIs(MetaClass Self, 
	   [In] string Name)
        {
           return TObjectHelper.ClassNameIs(Self,  Name);
        }

        [TMethod(MethodKind.mkClassFunction)]  public static TClass ClassParent(MetaClass Self)
        {
           return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static Type ClassInfo(MetaClass Self)
        {
           return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static bool InheritsFrom(MetaClass Self, 
	   TClass AClass)
        {
           return TObjectHelper.InheritsFrom(Self,  AClass);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, 
	   [In] string AName)
        {
           return TObjectHelper.MethodAddress(Self,  AName);
        }
        
        [TMethod(MethodKind.mkClassFunction)]  public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
           return TObjectHelper.MethodName(Self,  ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
           return TObjectHelper.FieldAddress(this,  AName);
        }
        
        public void Dispatch(ref object Message)
        {
           TObjectHelper.Dispatch(this,  ref Message);
        }
        
        static TTaJournalList()
        {
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalEntryTestUnit).TypeHandle);
        }
    }
}
