/*
 * Holds journal data in memory as a three-level tree. A TJ_Item keeps an ordered list of TJE_Item
 * entries, each TJE_Item keeps an ordered list of TLE_Item entries, and each TLE_Item keeps a list
 * of TLEO_Item objects. Every scalar value is set once in a constructor and is only read through
 * getters afterwards. The only state that changes after construction is the child lists, which
 * grow through Add or AddLedgerEntryObject. Callers build the tree by constructing items and
 * appending them, then read it back through each Count property and indexer, and each class frees
 * its own list on its first Dispose call.
 */
using System;
using System.Data.Common;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using PreserveAppJournalEntryInfoUnit.Units;
namespace PreserveAppJournalEntryInfoUnit
{
  [TUnitName("PreserveAppJournalEntryInfoUnit")]
  public partial class TLE_Item : IDisposable
  {
    /// <summary>
    /// Stored as given; nothing here checks that positions are unique or that they match the item's
    /// index in the parent's list.
    /// </summary>
    internal int FOrderNumberWithinJournalEntry;
    internal int FAccountUniqueId;
    internal string FLE_Text;
    internal TDateTime FLE_Date;
    internal Currency FAmount;
    internal string FLE_Signature;
    internal AccountsManagerInterfaceUnit.TLedgerEntryStatus FLE_Status;
    internal string FComment;
    /// <summary>
    /// Created in the constructor, so it is non-null from then until Dispose frees it; it keeps
    /// TLEO_Item children in the order they were appended.
    /// </summary>
    internal TObjectList FLEO_List;
    protected internal bool Disposed_;
    /// <summary>
    /// The "as" cast returns null for an element that is not a TLEO_Item instead of raising. An
    /// index outside 0 to Count-1 is left to the list to reject.
    /// </summary>
    internal TLEO_Item GetLedgerEntryObjectItem(int I)
    {
      return FLEO_List[I] as TLEO_Item;
    }

    internal int GetLEOCount()
    {
      return FLEO_List.Count;
    }

    /// <summary>
    /// Copies every argument into its field unchanged, with no null or range checks, and starts an
    /// empty child list. A new ledger entry therefore reports LEO_Count 0 until objects are
    /// appended.
    /// </summary>
    public TLE_Item(int OrderNumberWithinJournalEntry, int AccountUniqueId, [In] string LE_Text, [TDate] TDateTime LE_Date, Currency Amount, [In] string LE_Signature, AccountsManagerInterfaceUnit.TLedgerEntryStatus LE_Status, [In] string Comment) : base()
    {
      FOrderNumberWithinJournalEntry = OrderNumberWithinJournalEntry;
      FAccountUniqueId = AccountUniqueId;
      FLE_Text = LE_Text;
      FLE_Date = LE_Date;
      FAmount = Amount;
      FLE_Signature = LE_Signature;
      FLE_Status = LE_Status;
      FComment = Comment;
      FLEO_List = new TObjectList();
    }

    /// <summary>
    /// The Disposed_ flag makes repeat calls do nothing: only the first call frees the list. Use
    /// Add and the indexer only before Dispose, since both work on the list it frees.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FLEO_List.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Appends at the end without checking for null or duplicates, so the new item's index equals
    /// the LEO_Count before the call. For example, the third object added is read back as this[2].
    /// </summary>
    public void AddLedgerEntryObject(TLEO_Item LEO_Item)
    {
      FLEO_List.Add(LEO_Item);
    }

    [Browsable(false)]
    public int OrderNumberWithinJournalEntry
    {
      get
      {
        return FOrderNumberWithinJournalEntry;
      }
    }

    [Browsable(false)]
    public int AccountUniqueId
    {
      get
      {
        return FAccountUniqueId;
      }
    }

    [Browsable(false)]
    public string LE_Text
    {
      get
      {
        return FLE_Text;
      }
    }

    [TDate]
    [Browsable(false)]
    public TDateTime LE_Date
    {
      [return: TDate]
      get
      {
        return FLE_Date;
      }
    }

    [Browsable(false)]
    public Currency Amount
    {
      get
      {
        return FAmount;
      }
    }

    [Browsable(false)]
    public string LE_Signature
    {
      get
      {
        return FLE_Signature;
      }
    }

    [Browsable(false)]
    public AccountsManagerInterfaceUnit.TLedgerEntryStatus LE_Status
    {
      get
      {
        return FLE_Status;
      }
    }

    [Browsable(false)]
    public string Comment
    {
      get
      {
        return FComment;
      }
    }

    [IndexerName("LEO_List")]
    [Browsable(false)]
    public TLEO_Item this[int I]
    {
      get
      {
        return GetLedgerEntryObjectItem(I);
      }
    }

    [Browsable(false)]
    public int LEO_Count
    {
      get
      {
        return GetLEOCount();
      }
    }

    /// <summary>
    /// Delegates to TObjectHelper.Free, passing this instance.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    /// <summary>
    /// ClassType and the static class-inspection members below all forward to TObjectHelper,
    /// passing this or the given Self unchanged, so their results are exactly the helper's results.
    /// </summary>
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4u)]
    public static string ClassName(dp Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(dp Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    [TMethod(4u)]
    public static __na21253d601aa31a4612b438b ClassParent(dp Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(dp Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(dp Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(dp Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(dp Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    /// <summary>
    /// FieldAddress and Dispatch likewise hand this instance and their arguments straight to
    /// TObjectHelper.
    /// </summary>
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Running the unit class's static constructor here ensures its initialization has happened
    /// before a TLE_Item is first used, whichever of the three item types the program touches
    /// first.
    /// </summary>
    static TLE_Item()
    {
      //Ensure Class Constructor called.
      RuntimeHelpers.RunClassConstructor(typeof(global::PreserveAppJournalEntryInfoUnit.Units.PreserveAppJournalEntryInfoUnit).TypeHandle);
    }
  }

  [TUnitName("PreserveAppJournalEntryInfoUnit")]
  public partial class TJE_Item : IDisposable
  {
    /// <summary>
    /// These fields hold the journal entry's header values; like the ledger entry's fields, each is
    /// set once by the constructor and never changed.
    /// </summary>
    internal int FJE_OriginUniqueId;
    internal string FJE_Id;
    internal string FJE_OriginalId;
    internal string FJE_Text;
    internal TDateTime FJE_Date;
    internal TDateTime FJE_RegisteredDate;
    internal string FJE_Signature;
    /// <summary>
    /// Only stored and exposed; a cancelled entry can still receive ledger entries through Add.
    /// </summary>
    internal bool FJE_Cancelled;
    internal bool FJE_IsNotVATTransference;
    /// <summary>
    /// Holds this entry's TLE_Item children in append order; it is non-null from construction until
    /// Dispose frees it.
    /// </summary>
    internal TObjectList FLE_List;
    protected internal bool Disposed_;
    /// <summary>
    /// Returns null rather than raising when the stored element is not a TLE_Item; out-of-range
    /// indexes are left to the list.
    /// </summary>
    internal TLE_Item GetLedgerEntry(int I)
    {
      return FLE_List[I] as TLE_Item;
    }

    internal int GetLECount()
    {
      return FLE_List.Count;
    }

    /// <summary>
    /// Assigns each argument to its field without validation; the two dates are kept separately, so
    /// JE_Date and JE_RegisteredDate may differ. The ledger entry list starts empty.
    /// </summary>
    public TJE_Item(int JE_OriginUniqueId, [In] string JE_Id, [In] string JE_OriginalId, [In] string JE_Text, [TDate] TDateTime JE_Date, [TDate] TDateTime JE_RegisteredDate, [In] string JE_Signature, bool JE_Cancelled, bool JE_IsNotVATTransference) : base()
    {
      FJE_OriginUniqueId = JE_OriginUniqueId;
      FJE_Id = JE_Id;
      FJE_OriginalId = JE_OriginalId;
      FJE_Text = JE_Text;
      FJE_Date = JE_Date;
      FJE_RegisteredDate = JE_RegisteredDate;
      FJE_Signature = JE_Signature;
      FJE_Cancelled = JE_Cancelled;
      FJE_IsNotVATTransference = JE_IsNotVATTransference;
      FLE_List = new TObjectList();
    }

    /// <summary>
    /// Guarded by Disposed_, so only the first call frees the list of ledger entries.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FLE_List.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Appends without checks, so with two entries already present the new one is read back as
    /// this[2]. The same TLE_Item can be added more than once.
    /// </summary>
    public void Add(TLE_Item LE_Item)
    {
      FLE_List.Add(LE_Item);
    }

    [Browsable(false)]
    public int JE_OriginUniqueId
    {
      get
      {
        return FJE_OriginUniqueId;
      }
    }

    [Browsable(false)]
    public string JE_Id
    {
      get
      {
        return FJE_Id;
      }
    }

    [Browsable(false)]
    public string JE_OriginalId
    {
      get
      {
        return FJE_OriginalId;
      }
    }

    [Browsable(false)]
    public string JE_Text
    {
      get
      {
        return FJE_Text;
      }
    }

    [Browsable(false)]
    [TDate]
    public TDateTime JE_Date
    {
      [return: TDate]
      get
      {
        return FJE_Date;
      }
    }

    [Browsable(false)]
    [TDate]
    public TDateTime JE_RegisteredDate
    {
      [return: TDate]
      get
      {
        return FJE_RegisteredDate;
      }
    }

    [Browsable(false)]
    public string JE_Signature
    {
      get
      {
        return FJE_Signature;
      }
    }

    [Browsable(false)]
    public bool JE_Cancelled
    {
      get
      {
        return FJE_Cancelled;
      }
    }

    [Browsable(false)]
    public bool JE_IsNotVATTransference
    {
      get
      {
        return FJE_IsNotVATTransference;
      }
    }

    /// <summary>
    /// Zero-based access in append order; pair it with LE_Count to walk every ledger entry of the
    /// journal entry.
    /// </summary>
    [IndexerName("LE_List")]
    [Browsable(false)]
    public TLE_Item this[int I]
    {
      get
      {
        return GetLedgerEntry(I);
      }
    }

    [Browsable(false)]
    public int LE_Count
    {
      get
      {
        return GetLECount();
      }
    }

    /// <summary>
    /// Forwards to TObjectHelper.Free with this instance, as the other item classes do.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4u)]
    public static string ClassName(dq Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(dq Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    [TMethod(4u)]
    public static __na21253d601aa31a4612b438b ClassParent(dq Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(dq Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(dq Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(dq Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(dq Self, MemberInfo ACode)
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

    /// <summary>
    /// Forces the unit class's static constructor to run before this type is first used, matching
    /// the other two item classes.
    /// </summary>
    static TJE_Item()
    {
      //Ensure Class Constructor called.
      RuntimeHelpers.RunClassConstructor(typeof(global::PreserveAppJournalEntryInfoUnit.Units.PreserveAppJournalEntryInfoUnit).TypeHandle);
    }
  }

  [TUnitName("PreserveAppJournalEntryInfoUnit")]
  public partial class TJ_Item : IDisposable
  {
    /// <summary>
    /// The journal's identifier, fixed at construction and exposed as J_UniqueId.
    /// </summary>
    internal int FJ_UniqueId;
    /// <summary>
    /// Holds the journal's TJE_Item entries in append order; it is non-null from construction until
    /// Dispose frees it.
    /// </summary>
    internal TObjectList FJE_List;
    protected internal bool Disposed_;
    /// <summary>
    /// Uses the same "as" cast as the other getters, so an element of another type yields null.
    /// </summary>
    internal TJE_Item GetJournalEntry(int I)
    {
      return FJE_List[I] as TJE_Item;
    }

    internal int GetJECount()
    {
      return FJE_List.Count;
    }

    /// <summary>
    /// Stores the identifier unchanged and starts with no journal entries, so JE_Count is 0 until
    /// Add is called.
    /// </summary>
    public TJ_Item(int J_UniqueId) : base()
    {
      FJ_UniqueId = J_UniqueId;
      FJE_List = new TObjectList();
    }

    /// <summary>
    /// Only the first call frees the entry list; later calls are skipped because Disposed_ is
    /// already true.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FJE_List.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Appends the entry at index JE_Count without checking for null or duplicates.
    /// </summary>
    public void Add(TJE_Item JE_Item)
    {
      FJE_List.Add(JE_Item);
    }

    [Browsable(false)]
    public int J_UniqueId
    {
      get
      {
        return FJ_UniqueId;
      }
    }

    /// <summary>
    /// Reads the journal entry at a zero-based append position through GetJournalEntry.
    /// </summary>
    [IndexerName("JE_List")]
    [Browsable(false)]
    public TJE_Item this[int I]
    {
      get
      {
        return GetJournalEntry(I);
      }
    }

    /// <summary>
    /// Reports the current list size, which only grows, because this class offers no way to remove
    /// entries.
    /// </summary>
    [Browsable(false)]
    public int JE_Count
    {
      get
      {
        return GetJECount();
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4u)]
    public static string ClassName(ds Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(ds Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    [TMethod(4u)]
    public static __na21253d601aa31a4612b438b ClassParent(ds Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(ds Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(ds Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(ds Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(ds Self, MemberInfo ACode)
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

    /// <summary>
    /// Makes sure the unit class's static initialization has run before the first TJ_Item is used.
    /// </summary>
    static TJ_Item()
    {
      //Ensure Class Constructor called.
      RuntimeHelpers.RunClassConstructor(typeof(global::PreserveAppJournalEntryInfoUnit.Units.PreserveAppJournalEntryInfoUnit).TypeHandle);
    }
  }
}
