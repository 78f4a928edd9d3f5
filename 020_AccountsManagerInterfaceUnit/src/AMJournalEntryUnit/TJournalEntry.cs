/*
 * Holds one row of the JournalEntries table in memory and writes it back through a
 * TAccountsDatabase. An instance is either loaded from an OleDbDataReader or created blank, with
 * -1 in its unique id to mark it as unsaved. The setters trim and shorten text, and they keep
 * JournalEntryId and JournalEntryOriginalId in step while both still hold the same value.
 * AddOrModify looks up the period from the entry date and then inserts or updates the row. Static
 * helpers find entries by journal id, entry id and financial year, delete or cancel them after
 * handling their ledger entries, and count matching entries and ledger entries from SQL filters.
 */
using System;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMExtendedTableInfoUnit;
using AccountsDbUnit;
using AMUtilitiesUnit;
using HighestUsedUniqueIdsUnit;
using AMMiscellaneousRoutinesUnit;
using AMLedgerEntryUnit;
using AMPeriodUnit;

namespace AMJournalEntryUnit
{
 public partial class TJournalEntry : IJournalEntry, IGetInstance, IExtendedTableInfo, IDisposable
 {
   /// <summary>
   /// Stays -1 until AddJournalEntry takes a new id from the database; AddOrModify and the static
   /// Delete and Cancel methods use -1 to mean the entry is not stored yet.
   /// </summary>
   internal int FUniqueId;
   internal int FPeriodUniqueId;
   internal int FJournalUniqueId;
   internal int FJournalEntryOriginUniqueId;
   internal string FJournalEntryId;
   internal string FJournalEntryOriginalId;
   /// <summary>
   /// Set to the original id when the entry is loaded or assigned; neither id setter changes it
   /// afterwards.
   /// </summary>
   internal string FJournalEntryOriginalIdBeforeModification;
   internal string FJournalEntryText;
   internal TDateTime FJournalEntryDate;
   internal TDateTime FJournalEntryRegisteredDate;
   internal string FJournalEntrySignature;
   internal bool FCancelled;
   internal IAccountsManager FAccountsManager;
   /// <summary>
   /// Each instance gets its own clone of the JournalEntries extended table info, so extended field
   /// values are not shared between entries; it is passed to both stored procedures and set to null
   /// by Dispose.
   /// </summary>
   internal IAMExtendedTableInfo FExtendedTableInfo;
   /// <summary>
   /// Filled on the first call to GetLedgerEntryList and cached from then on.
   /// </summary>
   internal ILedgerEntryList FLedgerEntryList;
   protected internal bool Disposed_;

   internal int GetUniqueId()
   {
     int Result;
     {
       Result = FUniqueId;
     }
     return Result;
   }

   /// <summary>
   /// This explicit interface member, like the others below, forwards to the internal method, so
   /// callers using IJournalEntry and code inside this class share one implementation.
   /// </summary>
   int IJournalEntry.GetUniqueId()
   {
     int Result;
     {
       Result = GetUniqueId();
     }
     return Result;
   }

   internal int GetPeriodUniqueId()
   {
     int Result;
     {
       Result = FPeriodUniqueId;
     }
     return Result;
   }

   int IJournalEntry.GetPeriodUniqueId()
   {
     int Result;
     {
       Result = GetPeriodUniqueId();
     }
     return Result;
   }

   internal void SetPeriodUniqueId(in int APeriodUniqueId)
   {
     FPeriodUniqueId = APeriodUniqueId;
   }

   void IJournalEntry.SetPeriodUniqueId(int APeriodUniqueId)
   {
     SetPeriodUniqueId(APeriodUniqueId);
   }

   internal int GetJournalUniqueId()
   {
     int Result;
     {
       Result = FJournalUniqueId;
     }
     return Result;
   }

   int IJournalEntry.GetJournalUniqueId()
   {
     int Result;
     {
       Result = GetJournalUniqueId();
     }
     return Result;
   }

   internal void SetJournalUniqueId(int AJournalUniqueId)
   {
     FJournalUniqueId = AJournalUniqueId;
   }

   void IJournalEntry.SetJournalUniqueId(int AJournalUniqueId)
   {
     SetJournalUniqueId(AJournalUniqueId);
   }

   internal int GetJournalEntryOriginUniqueId()
   {
     int Result;
     {
       Result = FJournalEntryOriginUniqueId;
     }
     return Result;
   }

   int IJournalEntry.GetJournalEntryOriginUniqueId()
   {
     int Result;
     {
       Result = GetJournalEntryOriginUniqueId();
     }
     return Result;
   }

   internal void SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId)
   {
     FJournalEntryOriginUniqueId = AJournalEntryOriginUniqueId;
   }

   void IJournalEntry.SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId)
   {
     SetJournalEntryOriginUniqueId(AJournalEntryOriginUniqueId);
   }

   internal string GetJournalEntryId()
   {
     string Result;
     {
       Result = FJournalEntryId;
     }
     return Result;
   }

   string IJournalEntry.GetJournalEntryId()
   {
     string Result;
     {
       Result = GetJournalEntryId();
     }
     return Result;
   }

   /// <summary>
   /// Trims the value and keeps at most 51 characters, throwing if nothing is left. The original id
   /// follows the new id only when it was empty or equal to the old id, and the new id has no space
   /// or parenthesis and is at most 30 characters. For example, with both ids "12", setting "13"
   /// changes both to "13", while setting "13 A" changes only the id.
   /// </summary>
   internal void SetJournalEntryId(in string AJournalEntryId)
   {
     // The emptiness test runs on the shortened value, so an input made only of spaces throws
     // before any field changes.
     if (SysUtils.Trim(CopyStr(SysUtils.Trim(AJournalEntryId), 1, 51)) != SysUtils.EmptyStr)
     {
       string OldJournalEntryId = FJournalEntryId;
       FJournalEntryId = CopyStr(SysUtils.Trim(AJournalEntryId), 1, 51);
       // The comparison uses the id from before this call, so the original id only keeps following
       // the id while the two were equal.
       if (String.IsNullOrEmpty(FJournalEntryOriginalId) || FJournalEntryOriginalId == OldJournalEntryId)
       {
         if (ContainsNoWhiteSpaceOrParenthesis(FJournalEntryId))
         {
           // 30 is also the length SetJournalEntryOriginalId cuts to, so a longer id leaves the
           // original id as it was instead of storing a shortened copy.
           if (FJournalEntryId.Length <= 30)
           {
             FJournalEntryOriginalId = FJournalEntryId;
           }
         }
       }
     }
     else
     {
       throw new Exception("Invalid journal entry id. It must not be empty.");
     }
   }

   void IJournalEntry.SetJournalEntryId(string AJournalEntryId)
   {
     SetJournalEntryId(AJournalEntryId);
   }

   internal string GetJournalEntryOriginalId()
   {
     string Result;
     {
       Result = FJournalEntryOriginalId;
     }
     return Result;
   }

   string IJournalEntry.GetJournalEntryOriginalId()
   {
     string Result;
     {
       Result = GetJournalEntryOriginalId();
     }
     return Result;
   }

   /// <summary>
   /// Trims the value and keeps at most 30 characters, throwing on an empty result. The id is
   /// replaced too when it was empty or equal to the previous original id. For example, with id "7"
   /// and original "7", setting "8" changes both, while an id of "7a" stays as it is.
   /// </summary>
   internal void SetJournalEntryOriginalId(in string AJournalEntryOriginalId)
   {
     if (SysUtils.Trim(AJournalEntryOriginalId) != SysUtils.EmptyStr)
     {
       string OldJournalEntryOriginalId = FJournalEntryOriginalId;
       FJournalEntryOriginalId = CopyStr(SysUtils.Trim(AJournalEntryOriginalId), 1, 30);
       if (String.IsNullOrEmpty(FJournalEntryId) || FJournalEntryId == OldJournalEntryOriginalId)
       {
         FJournalEntryId = FJournalEntryOriginalId;
       }
     }
     else
     {
       throw new Exception("Invalid journal entry original id. It must not be empty.");
     }
   }

   void IJournalEntry.SetJournalEntryOriginalId(string AJournalEntryOriginalId)
   {
     SetJournalEntryOriginalId(AJournalEntryOriginalId);
   }

   internal string GetJournalEntryText()
   {
     string Result;
     {
       Result = FJournalEntryText;
     }
     return Result;
   }

   string IJournalEntry.GetJournalEntryText()
   {
     string Result;
     {
       Result = GetJournalEntryText();
     }
     return Result;
   }

   internal void SetJournalEntryText(in string AJournalEntryText)
   {
     // The text may be empty; it is trimmed and cut to 100 characters.
     FJournalEntryText = CopyStr(SysUtils.Trim(AJournalEntryText), 1, 100);
   }

   void IJournalEntry.SetJournalEntryText(string AJournalEntryText)
   {
     SetJournalEntryText(AJournalEntryText);
   }

   [return: TDate()]
   internal TDateTime GetJournalEntryDate()
   {
     TDateTime Result;
     {
       Result = FJournalEntryDate;
     }
     return Result;
   }

   TDateTime IJournalEntry.GetJournalEntryDate()
   {
     TDateTime Result;
     {
       Result = GetJournalEntryDate();
     }
     return Result;
   }

   internal void SetJournalEntryDate([TDate()] TDateTime AJournalEntryDate)
   {
     FJournalEntryDate = AJournalEntryDate;
   }

   void IJournalEntry.SetJournalEntryDate(TDateTime AJournalEntryDate)
   {
     SetJournalEntryDate(AJournalEntryDate);
   }

   [return: TDate()]
   internal TDateTime GetJournalEntryRegisteredDate()
   {
     TDateTime Result;
     {
       Result = FJournalEntryRegisteredDate;
     }
     return Result;
   }

   TDateTime IJournalEntry.GetJournalEntryRegisteredDate()
   {
     TDateTime Result;
     {
       Result = GetJournalEntryRegisteredDate();
     }
     return Result;
   }

   internal void SetJournalEntryRegisteredDate([TDate()] TDateTime AJournalEntryRegisteredDate)
   {
     FJournalEntryRegisteredDate = AJournalEntryRegisteredDate;
   }

   void IJournalEntry.SetJournalEntryRegisteredDate(TDateTime AJournalEntryRegisteredDate)
   {
     SetJournalEntryRegisteredDate(AJournalEntryRegisteredDate);
   }

   internal string GetJournalEntrySignature()
   {
     string Result;
     {
       Result = FJournalEntrySignature;
     }
     return Result;
   }

   string IJournalEntry.GetJournalEntrySignature()
   {
     string Result;
     {
       Result = GetJournalEntrySignature();
     }
     return Result;
   }

   internal void SetJournalEntrySignature(in string AJournalEntrySignature)
   {
     // The signature is trimmed and cut to 80 characters; an empty value is accepted.
     FJournalEntrySignature = CopyStr(SysUtils.Trim(AJournalEntrySignature), 1, 80);
   }

   void IJournalEntry.SetJournalEntrySignature(string AJournalEntrySignature)
   {
     SetJournalEntrySignature(AJournalEntrySignature);
   }

   /// <summary>
   /// There is no matching setter; the flag changes only on load, in Assign, or through the static
   /// Cancel.
   /// </summary>
   internal bool GetCancelled()
   {
     bool Result;
     {
       Result = FCancelled;
     }
     return Result;
   }

   bool IJournalEntry.GetCancelled()
   {
     bool Result;
     {
       Result = GetCancelled();
     }
     return Result;
   }

   /// <summary>
   /// Lets the static GetInstance get this concrete object back from an interface reference, so its
   /// internal fields can be reached.
   /// </summary>
   internal object GetInstance()
   {
     object Result;
     {
       Result = this;
     }
     return Result;
   }

   object IGetInstance.GetInstance()
   {
     object Result;
     {
       Result = GetInstance();
     }
     return Result;
   }

   /// <summary>
   /// Validate runs before a new id is requested, so an invalid entry throws without taking an id.
   /// The values go to InsertIntoJournalEntries in the same order as the update call, and the
   /// notification is sent only after the insert has returned.
   /// </summary>
   internal void AddJournalEntry(TAccountsDatabase DB)
   {
     Validate();
     FUniqueId = DB.GetNewUniqueId(TUniqueIdName.uinJournalEntry);
     DB.ExecuteStoredProc("InsertIntoJournalEntries", new object[] {FUniqueId, FPeriodUniqueId, FJournalUniqueId, FJournalEntryOriginUniqueId, FJournalEntryId, FJournalEntryOriginalId, FJournalEntryText, FJournalEntryDate, FJournalEntryRegisteredDate, FJournalEntrySignature, FCancelled}, FExtendedTableInfo);
     DB.NotifyChange(this, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitJournalEntries);
   }

   /// <summary>
   /// The row is found by the existing FUniqueId, which is sent unchanged as the first parameter.
   /// </summary>
   internal void ModifyJournalEntry(TAccountsDatabase DB)
   {
     Validate();
     DB.ExecuteStoredProc("UpdateJournalEntries", new object[] {FUniqueId, FPeriodUniqueId, FJournalUniqueId, FJournalEntryOriginUniqueId, FJournalEntryId, FJournalEntryOriginalId, FJournalEntryText, FJournalEntryDate, FJournalEntryRegisteredDate, FJournalEntrySignature, FCancelled}, FExtendedTableInfo);
     DB.NotifyChange(this, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitJournalEntries);
   }

   /// <summary>
   /// Throws if no period contains the entry date. Otherwise FUniqueId picks the path: -1 inserts
   /// the row and any other value updates it.
   /// </summary>
   internal void AddOrModify(TAccountsDatabase DB)
   {
     IPeriod aPeriod = TPeriod.GetPeriodByDate(FJournalEntryDate, DB);
     if (aPeriod == null)
     {
       throw new Exception("TJournalEntry.AddOrModify: Cannot find IPeriod for journal entry.");
     }
     // This overwrites any value set earlier through SetPeriodUniqueId, so the period always
     // follows the entry date when the entry is saved.
     FPeriodUniqueId = aPeriod.UniqueId;
     if (FUniqueId == -1)
     {
       AddJournalEntry(DB);
     }
     else
     {
       ModifyJournalEntry(DB);
     }
   }

   /// <summary>
   /// Looks up the field by name in this entry's own cloned table info.
   /// </summary>
   internal IExtendedFieldInfo GetExtendedField(in string FieldName)
   {
     IExtendedFieldInfo Result;
     {
       Result = FExtendedTableInfo.GetField(FieldName);
     }
     return Result;
   }

   IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(string FieldName)
   {
     IExtendedFieldInfo Result;
     {
       Result = GetExtendedField(FieldName);
     }
     return Result;
   }

   /// <summary>
   /// Needed because the constructor starts both ids as empty strings, and a blank entry could
   /// otherwise reach the stored procedures.
   /// </summary>
   internal void Validate()
   {
     if (SysUtils.Trim(FJournalEntryId) == SysUtils.EmptyStr)
     {
       throw new Exception("Invalid journal entry id. It must not be empty.");
     }
     if (SysUtils.Trim(FJournalEntryOriginalId) == SysUtils.EmptyStr)
     {
       throw new Exception("Invalid journal entry original id. It must not be empty.");
     }
   }

   /// <summary>
   /// With no reader, the entry starts blank: unique, period and journal ids are -1, the origin id
   /// is 0, and both dates are zero. With a reader, every column is read from the current row, and
   /// the extended fields are filled from the same reader.
   /// </summary>
   public TJournalEntry(TAccountsDatabase DB, [DefaultParameterValue(null)] OleDbDataReader Reader)
   {
     FAccountsManager = DB.AccountsManager;
     FExtendedTableInfo = DB.ExtendedTableList.CloneTableInfo("JournalEntries", null);
     FJournalEntryId = "";
     FJournalEntryOriginalId = "";
     FJournalEntryOriginalIdBeforeModification = "";
     FJournalEntryText = "";
     FJournalEntrySignature = "";
     FCancelled = false;
     if (Reader != null)
     {
       // A query that joins tables may only expose the qualified column "JournalEntries.UniqueId";
       // a negative index from the plain name switches to that name.
       int ColIndex = Reader.ColumnIndex("UniqueId");
       if (ColIndex >= 0)
       {
         FUniqueId = (int)Reader[ColIndex];
       }
       else
       {
         FUniqueId = (int)Reader["JournalEntries.UniqueId"];
       }
       FPeriodUniqueId = (int)Reader["PeriodUniqueId"];
       FJournalUniqueId = (int)Reader["JournalUniqueId"];
       FJournalEntryOriginUniqueId = (int)Reader["JournalEntryOriginUniqueId"];
       // The "as string" casts give null for a database NULL instead of throwing, so these fields
       // can be null after a load, unlike the empty strings of a blank entry.
       FJournalEntryId = (Reader["JournalEntryId"]) as string;
       FJournalEntryOriginalId = (Reader["JournalEntryOriginalId"]) as string;
       // Records the loaded original id before any setter has a chance to change it.
       FJournalEntryOriginalIdBeforeModification = FJournalEntryOriginalId;
       FJournalEntryText = (Reader["JournalEntryText"]) as string;
       FJournalEntryDate = (TDateTime)(DateTime)Reader["JournalEntryDate"];
       FJournalEntryRegisteredDate = (TDateTime)(DateTime)Reader["JournalEntryRegisteredDate"];
       FJournalEntrySignature = (Reader["JournalEntrySignature"]) as string;
       FCancelled = (bool)Reader["Cancelled"];
       FExtendedTableInfo.InitializeExtendedFields(Reader);
     }
     else
     {
       FUniqueId = -1;
       FPeriodUniqueId = -1;
       FJournalUniqueId = -1;
       // The origin id starts at 0, not -1 like the other ids.
       FJournalEntryOriginUniqueId = 0;
       FJournalEntryDate = (TDateTime)0;
       FJournalEntryRegisteredDate = (TDateTime)0;
       FExtendedTableInfo.InitializeExtendedFields(null);
     }
     FLedgerEntryList = null;
   }


   /// <summary>
   /// Only drops the extended table info; calling it again does nothing because Disposed_ is
   /// already set.
   /// </summary>
   public virtual void Dispose()
   {
     if (!Disposed_)
     {
       FExtendedTableInfo = null;
       Disposed_ = true;
     }
   }

   /// <summary>
   /// The first call queries ledger entries by the current FUniqueId and caches the list; later
   /// calls return that same list even if ledger entries or the unique id have changed since.
   /// </summary>
   public ILedgerEntryList GetLedgerEntryList(bool AFetchChildObjects)
   {
     ILedgerEntryList Result;
     if (FLedgerEntryList == null)
     {
       ILedgerEntryQuery aLedgerEntryQuery = new TLedgerEntryQuery();
       aLedgerEntryQuery.JournalEntryUniqueId = FUniqueId;
       FLedgerEntryList = FAccountsManager.GetLedgerEntryList(aLedgerEntryQuery);
     }
     Result = FLedgerEntryList;
     return Result;
   }

   /// <summary>
   /// Copies every stored value, including UniqueId, so the target then updates the source's row
   /// when saved. The extended info is taken from the source's concrete TJournalEntry, so the
   /// source must be one. The cached ledger entry list is left unchanged.
   /// </summary>
   public void Assign(IJournalEntry Source)
   {
     FUniqueId = Source.UniqueId;
     FPeriodUniqueId = Source.PeriodUniqueId;
     FJournalUniqueId = Source.JournalUniqueId;
     FJournalEntryOriginUniqueId = Source.JournalEntryOriginUniqueId;
     FJournalEntryId = Source.JournalEntryId;
     FJournalEntryOriginalId = Source.JournalEntryOriginalId;
     FJournalEntryOriginalIdBeforeModification = FJournalEntryOriginalId;
     FJournalEntryText = Source.JournalEntryText;
     FJournalEntryDate = Source.JournalEntryDate;
     FJournalEntryRegisteredDate = Source.JournalEntryRegisteredDate;
     FJournalEntrySignature = Source.JournalEntrySignature;
     FCancelled = Source.Cancelled;
     FExtendedTableInfo.Assign(GetInstance(Source).FExtendedTableInfo);
   }

   /// <summary>
   /// The casts throw InvalidCastException if the object does not implement IGetInstance or does
   /// not return a TJournalEntry.
   /// </summary>
   public static TJournalEntry GetInstance(IJournalEntry JournalEntry)
   {
     return (TJournalEntry)((IGetInstance) JournalEntry).GetInstance();
   }

   public static void AddOrModify(IJournalEntry AJournalEntry, TAccountsDatabase DB)
   {
     GetInstance(AJournalEntry).AddOrModify(DB);
   }

   /// <summary>
   /// Unsaved entries (UniqueId -1) are ignored. Each ledger entry of the journal entry gets
   /// ResetValue with the entry's period id before the journal entry row is deleted and listeners
   /// are told.
   /// </summary>
   public static void Delete(in IJournalEntry AJournalEntry, in TAccountsDatabase DB)
   {
     if (AJournalEntry.UniqueId != -1)
     {
       int I;
       IAccountsManager aAccountsManager = DB.AccountsManager;
       ILedgerEntryQuery aLedgerEntryQuery = aAccountsManager.NewLedgerEntryQuery();
       aLedgerEntryQuery.JournalEntryUniqueId = AJournalEntry.UniqueId;
       ILedgerEntryList aLedgerEntryList = aAccountsManager.GetLedgerEntryList(aLedgerEntryQuery);
       for (
       I = 0; I <= aLedgerEntryList.Count - 1; I += 1)
       {
         TLedgerEntry.GetInstance(aLedgerEntryList[I]).ResetValue(DB, AJournalEntry.PeriodUniqueId);
       }
       DB.ExecuteNonQueryCommand("DELETE FROM JournalEntries WHERE UniqueId = ?;", new object[] {AJournalEntry.UniqueId});
       DB.NotifyChange(AJournalEntry, TAMNotifyEvent.amneDelete, TAMNotifierInterfaceType.amnitJournalEntries);
     }
   }

   /// <summary>
   /// Acts only when exactly one journal has the given id and exactly one entry in it matches the
   /// entry id and financial year; in any other case it returns without doing anything.
   /// </summary>
   public static void Delete(in string AJournalId, in string AJournalEntryId, int AFinancialYearUniqueId, in TAccountsDatabase DB)
   {
     IAccountsManager aAccountsManager = DB.AccountsManager;
     IJournalQuery aJournalQuery = aAccountsManager.NewJournalQuery();
     aJournalQuery.JournalId = AJournalId;
     IJournalList aJournalList = aAccountsManager.GetJournalList(aJournalQuery);
     if (aJournalList.Count == 1)
     {
       IJournalEntryQuery aJournalEntryQuery = aAccountsManager.NewJournalEntryQuery();
       aJournalEntryQuery.JournalUniqueId = aJournalList[0].UniqueId;
       aJournalEntryQuery.JournalEntryId = AJournalEntryId;
       aJournalEntryQuery.FinancialYearUniqueId = AFinancialYearUniqueId;
       IJournalEntryList aJournalEntryList = aAccountsManager.GetJournalEntryList(aJournalEntryQuery);
       if (aJournalEntryList.Count == 1)
       {
         Delete(aJournalEntryList[0], DB);
       }
     }
   }

   /// <summary>
   /// Acts only on a saved entry that is not already cancelled, so a second call does nothing. The
   /// ledger entries are deleted first; then the flag is set directly on the concrete object,
   /// because there is no setter, and the entry is saved through the accounts manager.
   /// </summary>
   public static void Cancel(IJournalEntry AJournalEntry, TAccountsDatabase DB)
   {
     if (AJournalEntry.UniqueId != -1 && AJournalEntry.Cancelled == false)
     {
       int I;
       IAccountsManager aAccountsManager = DB.AccountsManager;
       ILedgerEntryQuery aLedgerEntryQuery = aAccountsManager.NewLedgerEntryQuery();
       aLedgerEntryQuery.JournalEntryUniqueId = AJournalEntry.UniqueId;
       ILedgerEntryList aLedgerEntryList = aAccountsManager.GetLedgerEntryList(aLedgerEntryQuery);
       for (
       I = 0; I <= aLedgerEntryList.Count - 1; I += 1)
       {
         TLedgerEntry.Delete(aLedgerEntryList[I], DB);
       }
       GetInstance(AJournalEntry).FCancelled = true;
       aAccountsManager.AddOrModifyJournalEntry(AJournalEntry);
     }
   }

   /// <summary>
   /// Uses the same exactly-one-journal and exactly-one-entry lookup as the Delete overload above,
   /// and otherwise does nothing.
   /// </summary>
   public static void Cancel(in string AJournalId, in string AJournalEntryId, int AFinancialYearUniqueId, in TAccountsDatabase DB)
   {
     IAccountsManager aAccountsManager = DB.AccountsManager;
     IJournalQuery aJournalQuery = aAccountsManager.NewJournalQuery();
     aJournalQuery.JournalId = AJournalId;
     IJournalList aJournalList = aAccountsManager.GetJournalList(aJournalQuery);
     if (aJournalList.Count == 1)
     {
       IJournalEntryQuery aJournalEntryQuery = aAccountsManager.NewJournalEntryQuery();
       aJournalEntryQuery.JournalUniqueId = aJournalList[0].UniqueId;
       aJournalEntryQuery.JournalEntryId = AJournalEntryId;
       aJournalEntryQuery.FinancialYearUniqueId = AFinancialYearUniqueId;
       IJournalEntryList aJournalEntryList = aAccountsManager.GetJournalEntryList(aJournalEntryQuery);
       if (aJournalEntryList.Count == 1)
       {
         Cancel(aJournalEntryList[0], DB);
       }
     }
   }

   /// <summary>
   /// Removes the row when it is the last one of its series and cancels it otherwise; the decision
   /// is made by the method below.
   /// </summary>
   public static void CancelButDeleteIfLast(IJournalEntry AJournalEntry, TAccountsDatabase DB)
   {
     if (CancelButDeleteIfLast_WillDelete(AJournalEntry, DB))
     {
       Delete(AJournalEntry, DB);
     }
     else
     {
       Cancel(AJournalEntry, DB);
     }
   }

   /// <summary>
   /// True only when the entry is saved and has journal, period and origin ids that are not -1, and
   /// it is last among the entries of its journal, financial year and origin, sorted by original
   /// id. For example, with originals "5", "6", "7" and this entry as "7", the result is true. With
   /// "7", "7", it is false because the last two are equal. With a single entry, it is true.
   /// </summary>
   public static bool CancelButDeleteIfLast_WillDelete(IJournalEntry AJournalEntry, TAccountsDatabase DB)
   {
     bool Result = false;
     if (AJournalEntry.UniqueId != -1)
     {
       if (AJournalEntry.JournalUniqueId != -1)
       {
         if (AJournalEntry.PeriodUniqueId != -1)
         {
           if (AJournalEntry.JournalEntryOriginUniqueId != -1)
           {
             IAccountsManager aAccountsManager = DB.AccountsManager;
             IJournalEntryQuery aJournalEntryQuery = aAccountsManager.NewJournalEntryQuery();
             aJournalEntryQuery.JournalUniqueId = AJournalEntry.JournalUniqueId;
             // The financial year is derived from the entry's period, so all periods of that year
             // are searched.
             aJournalEntryQuery.FinancialYearUniqueId = TAMUtilities.GetFinancialYearUniqueIdByPeriodUniqueId(AJournalEntry.PeriodUniqueId, aAccountsManager);
             aJournalEntryQuery.JournalEntryOriginUniqueId = AJournalEntry.JournalEntryOriginUniqueId;
             // Cancelled entries are included, so a cancelled entry still counts as a predecessor.
             aJournalEntryQuery.Cancelled = TExtendedBoolean.ebBoth;
             aJournalEntryQuery.SortOrder = TJournalEntrySortOrder.jesoJournalEntryOriginalId;
             IJournalEntryList aJournalEntryList = aAccountsManager.GetJournalEntryList(aJournalEntryQuery);
             if (aJournalEntryList.Count != 0)
             {
               // Entries are matched by unique id, not by original id, so a duplicate original id
               // elsewhere in the list does not count as a match.
               Result = aJournalEntryList[aJournalEntryList.Count - 1].UniqueId == AJournalEntry.UniqueId;
               if (Result)
               {
                 if (aJournalEntryList.Count > 1)
                 {
                   // When other entries exist, an empty original id, or one equal to the previous
                   // entry's, turns the result to false, which leads to a cancel instead of a
                   // delete.
                   Result = !(String.IsNullOrEmpty(aJournalEntryList[aJournalEntryList.Count - 1].JournalEntryOriginalId) || aJournalEntryList[aJournalEntryList.Count - 2].JournalEntryOriginalId == aJournalEntryList[aJournalEntryList.Count - 1].JournalEntryOriginalId);
                 }
               }
             }
           }
         }
       }
     }
     return Result;
   }

   /// <summary>
   /// Returns null unless exactly one journal and exactly one entry match; the lookup is the same
   /// as in the Delete and Cancel overloads.
   /// </summary>
   public static IJournalEntry GetJournalEntry(in string AJournalId, in string AJournalEntryId, int AFinancialYearUniqueId, in TAccountsDatabase DB)
   {
     IJournalEntry Result = null;
     IAccountsManager aAccountsManager = DB.AccountsManager;
     IJournalQuery aJournalQuery = aAccountsManager.NewJournalQuery();
     aJournalQuery.JournalId = AJournalId;
     IJournalList aJournalList = aAccountsManager.GetJournalList(aJournalQuery);
     if (aJournalList.Count == 1)
     {
       IJournalEntryQuery aJournalEntryQuery = aAccountsManager.NewJournalEntryQuery();
       aJournalEntryQuery.JournalUniqueId = aJournalList[0].UniqueId;
       aJournalEntryQuery.JournalEntryId = AJournalEntryId;
       aJournalEntryQuery.FinancialYearUniqueId = AFinancialYearUniqueId;
       IJournalEntryList aJournalEntryList = aAccountsManager.GetJournalEntryList(aJournalEntryQuery);
       if (aJournalEntryList.Count == 1)
       {
         Result = aJournalEntryList[0];
       }
     }
     return Result;
   }

   /// <summary>
   /// Both counts use the same WHERE clause. A zero date means that bound is not set, the journal
   /// id bounds use explicit IsSet flags, and empty original ids mean not set. The ledger count
   /// counts joined ledger rows, so entries without ledger entries add nothing to it.
   /// </summary>
   public static void GetJournalEntryCountAndLedgerEntryCount([TDate()] TDateTime AJournalEntryDateAsFrom, [TDate()] TDateTime AJournalEntryDateUpTo, in string AJournalIdAsFrom, in string AJournalIdUpTo, bool AJournalIdAsFromIsSet, bool AJournalIdUpToIsSet, in string AJournalEntryOriginalIdAsFrom, in string AJournalEntryOriginalIdUpTo, int[] AArrayOfJournalEntryOriginUniqueId, TAccountsDatabase DB, out int AJournalEntryCount, out int ALedgerEntryCount)
   {
     string JournalEntrySqlStr = "SELECT COUNT(*) FROM Journals J INNER JOIN JournalEntries JE ON J.UniqueId = JE.JournalUniqueId";
     string LedgerEntrySqlStr = "SELECT COUNT(*) FROM (Journals J INNER JOIN JournalEntries JE ON J.UniqueId = JE.JournalUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId";
     // The WHERE clause is only added when at least one filter is given, so with no filters both
     // queries count every joined row.
     if (AJournalEntryDateAsFrom != (TDateTime)0 || AJournalEntryDateUpTo != (TDateTime)0 || AJournalIdAsFromIsSet || AJournalIdUpToIsSet || !String.IsNullOrEmpty(AJournalEntryOriginalIdAsFrom) || !String.IsNullOrEmpty(AJournalEntryOriginalIdUpTo) || AArrayOfJournalEntryOriginUniqueId != null && AArrayOfJournalEntryOriginUniqueId.Length != 0)
     {
       // AddToSqlString uses IsFirst to decide how each condition joins the ones before it.
       bool IsFirst = true;
       string Parameters = "";
       // With one date bound an open range is used; with both bounds equal an exact match,
       // otherwise BETWEEN.
       if (AJournalEntryDateAsFrom != (TDateTime)0 && AJournalEntryDateUpTo == (TDateTime)0)
       {
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalEntryDate >= %s)", new object[] {TAccountsDatabase.DateToSqlStr(AJournalEntryDateAsFrom)}), ref IsFirst);
       }
       else if (AJournalEntryDateAsFrom == (TDateTime)0 && AJournalEntryDateUpTo != (TDateTime)0)
       {
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalEntryDate <= %s)", new object[] {TAccountsDatabase.DateToSqlStr(AJournalEntryDateUpTo)}), ref IsFirst);
       }
       else if (AJournalEntryDateAsFrom != (TDateTime)0 && AJournalEntryDateUpTo != (TDateTime)0)
       {
         if (AJournalEntryDateAsFrom == AJournalEntryDateUpTo)
         {
           Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalEntryDate = %s)", new object[] {TAccountsDatabase.DateToSqlStr(AJournalEntryDateAsFrom)}), ref IsFirst);
         }
         else
         {
           Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalEntryDate BETWEEN %s AND %s)", new object[] {TAccountsDatabase.DateToSqlStr(AJournalEntryDateAsFrom), TAccountsDatabase.DateToSqlStr(AJournalEntryDateUpTo)}), ref IsFirst);
         }
       }
       // The flags, not the strings, decide here, so an empty journal id can still be used as a
       // bound.
       if (AJournalIdAsFromIsSet && !AJournalIdUpToIsSet)
       {
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalId >= %s)", new object[] {SysUtils.QuotedStr(AJournalIdAsFrom)}), ref IsFirst);
       }
       else if (!AJournalIdAsFromIsSet && AJournalIdUpToIsSet)
       {
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalId <= %s)", new object[] {SysUtils.QuotedStr(AJournalIdUpTo)}), ref IsFirst);
       }
       else if (AJournalIdAsFromIsSet && AJournalIdUpToIsSet)
       {
         if (AJournalIdAsFrom == AJournalIdUpTo)
         {
           Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalId = %s)", new object[] {SysUtils.QuotedStr(AJournalIdAsFrom)}), ref IsFirst);
         }
         else
         {
           Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalId BETWEEN %s AND %s)", new object[] {SysUtils.QuotedStr(AJournalIdAsFrom), SysUtils.QuotedStr(AJournalIdUpTo)}), ref IsFirst);
         }
       }
       if (!String.IsNullOrEmpty(AJournalEntryOriginalIdAsFrom) && String.IsNullOrEmpty(AJournalEntryOriginalIdUpTo))
       {
         // The stored id is left-padded with spaces to 30 characters in SQL, and the bound goes
         // through LeftPadJournalEntryOriginalId, so shorter ids sort first. For example, "9"
         // becomes 29 spaces plus "9", which sorts before 28 spaces plus "10".
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId >= %s)", new object[] {SysUtils.QuotedStr(TMiscRoutines.LeftPadJournalEntryOriginalId(AJournalEntryOriginalIdAsFrom))}), ref IsFirst);
       }
       else if (String.IsNullOrEmpty(AJournalEntryOriginalIdAsFrom) && !String.IsNullOrEmpty(AJournalEntryOriginalIdUpTo))
       {
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId <= %s)", new object[] {SysUtils.QuotedStr(TMiscRoutines.LeftPadJournalEntryOriginalId(AJournalEntryOriginalIdUpTo))}), ref IsFirst);
       }
       else if (!String.IsNullOrEmpty(AJournalEntryOriginalIdAsFrom) && !String.IsNullOrEmpty(AJournalEntryOriginalIdUpTo))
       {
         if (AJournalEntryOriginalIdAsFrom == AJournalEntryOriginalIdUpTo)
         {
           // Equal bounds use a plain equality, so no padding is needed.
           Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalEntryOriginalId = %s)", new object[] {SysUtils.QuotedStr(AJournalEntryOriginalIdAsFrom)}), ref IsFirst);
         }
         else
         {
           Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId BETWEEN %s AND %s)", new object[] {SysUtils.QuotedStr(TMiscRoutines.LeftPadJournalEntryOriginalId(AJournalEntryOriginalIdAsFrom)), SysUtils.QuotedStr(TMiscRoutines.LeftPadJournalEntryOriginalId(AJournalEntryOriginalIdUpTo))}), ref IsFirst);
         }
       }
       if (AArrayOfJournalEntryOriginUniqueId != null && AArrayOfJournalEntryOriginUniqueId.Length != 0)
       {
         // The ids are written into an IN list by DynamicIntegerArrayToSqlStr.
         Parameters = TMiscRoutines.AddToSqlString(Parameters, SysUtils.Format("(JournalEntryOriginUniqueId IN (%s))", new object[] {TMiscRoutines.DynamicIntegerArrayToSqlStr(AArrayOfJournalEntryOriginUniqueId)}), ref IsFirst);
       }
       JournalEntrySqlStr = JournalEntrySqlStr + " WHERE " + Parameters;
       LedgerEntrySqlStr = LedgerEntrySqlStr + " WHERE " + Parameters;
     }
     JournalEntrySqlStr = JournalEntrySqlStr + ";";
     LedgerEntrySqlStr = LedgerEntrySqlStr + ";";
     // Each COUNT(*) query returns a single value, which is cast to int.
     AJournalEntryCount = (int)DB.ExecuteScalar(JournalEntrySqlStr);
     ALedgerEntryCount = (int)DB.ExecuteScalar(LedgerEntrySqlStr);
   }

   /// <summary>
   /// Only the space character and both round brackets are checked; other whitespace passes.
   /// </summary>
   private static bool ContainsNoWhiteSpaceOrParenthesis(in string AJournalEntryId)
   {
     return !(StrUtils.AnsiContainsStr(AJournalEntryId, " ") || StrUtils.AnsiContainsStr(AJournalEntryId, "(") || StrUtils.AnsiContainsStr(AJournalEntryId, ")"));
   }

   /// <summary>
   /// Works like a 1-based substring that never throws: it returns an empty string for null input,
   /// an index outside the string, or a count of zero or less, and it shortens the count to fit.
   /// For example, CopyStr("abcdef", 3, 2) is "cd", and CopyStr("abcdef", 1, 51) is "abcdef".
   /// </summary>
   private static string CopyStr(string S, int Index, int Count)
   {
     if (S == null || Index < 1 || Index > S.Length || Count <= 0)
     {
       return "";
     }
     return S.Substring(Index - 1, System.Math.Min(Count, S.Length - Index + 1));
   }
 }

}
