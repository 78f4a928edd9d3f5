/*
 * Keeps per-interval lists of row accounts and gives callers one entry point that works on four
 * interval classes. The static helpers of TCustomRowIntervalInfo test the runtime type of an
 * interval against the row, row-group, cash-flow and cash-flow-group classes and forward to the
 * matching member. For any other class they return null or do nothing. Each row or row-group
 * interval creates a TRowAccountList with itself as owner. The list does not own its accounts,
 * registers itself as an owner on each account, and reports additions to the object that owns the
 * interval's list when that object implements IAccountIntervalInfoListOwner. GetAccounts turns
 * accounts into TAccountProxy pairs of account and list.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;

using Borland.Vcl;

using AccountIntervalUnit;
using AccountRows;
using CashFlowRows;
using RowAccountUnit;
using AccountRowManagerTypes;

namespace AccountRowIntervalUnit
{
  [Borland.Delphi.TUnitNameAttribute("AccountRowIntervalUnit")]
  public partial class TCustomRowIntervalInfo
  {
    /// <summary>
    /// Appends one proxy per account of Interval to aAccountProxyList. A null Interval, or one of
    /// any other class, fails every type test and leaves the list untouched.
    /// </summary>
    [TMethod(MethodFlag.ccStatic)]
    public static void GetAccounts(TCustomRowIntervalInfo.ce Self, TCustomIntervalInfo Interval, [In] TObjectList aAccountProxyList)
    {
      if (Interval is TRowIntervalInfo)
        ((TRowIntervalInfo)Interval).GetAccounts(aAccountProxyList);
      else
        if (Interval is TRowGroupIntervalInfo)
          ((TRowGroupIntervalInfo)Interval).GetAccounts(aAccountProxyList);
        else
          if (Interval is TCashFlowIntervalInfo)
            ((TCashFlowIntervalInfo)Interval).GetAccounts(aAccountProxyList);
          else
            if (Interval is TCashFlowGroupIntervalInfo)
              ((TCashFlowGroupIntervalInfo)Interval).GetAccounts(aAccountProxyList);
    }
    /// <summary>
    /// Returns the account list that belongs to the interval's concrete class, or null for a null
    /// Interval or any other class.
    /// </summary>
    [TMethod(MethodFlag.ccStatic)]
    public static TRowAccountList Accounts(TCustomRowIntervalInfo.ce Self, TCustomIntervalInfo Interval)
    {
      if (Interval is TRowIntervalInfo)
        return ((TRowIntervalInfo)Interval).Accounts;
      else
        if (Interval is TRowGroupIntervalInfo)
          return ((TRowGroupIntervalInfo)Interval).Accounts;
        else
          if (Interval is TCashFlowIntervalInfo)
            return ((TCashFlowIntervalInfo)Interval).Accounts;
          else
            if (Interval is TCashFlowGroupIntervalInfo)
              return ((TCashFlowGroupIntervalInfo)Interval).Accounts;
            else
              return null;
    }
    /// <summary>
    /// Walks four links up: interval, its interval list, that list's owner, then that owner's
    /// owner. For row and row-group intervals the result is cast to TDataRow. For cash-flow kinds
    /// it is returned uncast.
    /// </summary>
    [TMethod(MethodFlag.ccStatic)]
    public static Object DataRowOwner(TCustomRowIntervalInfo.ce Self, TCustomIntervalInfo Interval)
    {
      if (Interval is TRowIntervalInfo)
        return (TDataRow)((TRowIntervalInfoList)((TRowIntervalInfo)Interval).Owner).Owner.Owner;
      else
        if (Interval is TRowGroupIntervalInfo)
          return (TDataRow)((TRowIntervalInfoList)((TRowGroupIntervalInfo)Interval).Owner).Owner.Owner;
        else
          if (Interval is TCashFlowIntervalInfo)
            return ((TCashFlowIntervalInfoList)((TCashFlowIntervalInfo)Interval).Owner).Owner.Owner;
          else
            if (Interval is TCashFlowGroupIntervalInfo)
              return ((TCashFlowIntervalInfoList)((TCashFlowGroupIntervalInfo)Interval).Owner).Owner.Owner;
            else
              return null;
    }

    /// <summary>
    /// The members below forward to TObjectHelper so that instances have the TObject-style surface:
    /// Free, class-name and parent queries, lookup by name and message dispatch.
    /// </summary>
    public void Free() { TObjectHelper.Free(this); }
    public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
    [TMethod(MethodFlag.ccStatic)]
    public static string ClassName(TCustomRowIntervalInfo.ce Self) { return TObjectHelper.ClassName(Self); }
    [TMethod(MethodFlag.ccStatic)]
    public static Boolean ClassNameIs(TCustomRowIntervalInfo.ce Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethod(MethodFlag.ccStatic)]
    public static __na21253d601aa31a4612b438b ClassParent(TCustomRowIntervalInfo.ce Self) { return TObjectHelper.ClassParent(Self); }
    [TMethod(MethodFlag.ccStatic)]
    public static System.Type ClassInfo(TCustomRowIntervalInfo.ce Self) { return TObjectHelper.ClassInfo(Self); }
    [TMethod(MethodFlag.ccStatic)]
    public static Boolean InheritsFrom(TCustomRowIntervalInfo.ce Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethod(MethodFlag.ccStatic)]
    public static System.Reflection.MemberInfo MethodAddress(TCustomRowIntervalInfo.ce Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
    [TMethod(MethodFlag.ccStatic)]
    public static string MethodName(TCustomRowIntervalInfo.ce Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
    public Object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }
    static TCustomRowIntervalInfo() { }
  }

  [Borland.Delphi.TUnitNameAttribute("AccountRowIntervalUnit")]
  public class TRowIntervalInfo : TIntervalInfo
  {
    /// <summary>
    /// Created in both constructors with this interval as its owner, and freed in Destroy.
    /// </summary>
    internal TRowAccountList FAccounts;

    public TRowIntervalInfo() : base()
    {
      this.FAccounts = new TRowAccountList(this);
    }

    public TRowIntervalInfo([In] string aStartId, [In] string aStopId, [In] TIntervalInfoKind aKind) :
      base(aStartId, aStopId, aKind)
    {
      this.FAccounts = new TRowAccountList(this);
    }

    /// <summary>
    /// The Disposed_ guard makes a repeated Destroy call a no-op. The account list is freed before
    /// the base class tears the interval down.
    /// </summary>
    public override void Destroy()
    {
      if (!this.Disposed_)
      {
        this.FAccounts.Free();
        base.Destroy();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Adds nothing while the interval has no Owner. Otherwise it adds one proxy per account, and
    /// each proxy refers back to FAccounts.
    /// </summary>
    public void GetAccounts([In] TObjectList aAccountProxyList)
    {
      if (Owner != null)
      {
        TRowAccount A;
        for (int I = 0, stop_1 = this.FAccounts.Count - 1; I <= stop_1; I++)
        {
          A = this.FAccounts[I];
          aAccountProxyList.Add(new TAccountProxy(A, this.FAccounts));
        }
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TRowAccountList Accounts { get { return FAccounts; } }
    static TRowIntervalInfo() { }
  }
}

namespace RowAccountUnit
{
  /// <summary>
  /// Add rejects an instance that is already present. Every removal path goes through Local_Delete,
  /// so the account and its observers are always told.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("RowAccountUnit")]
  public class TRowAccountList : TBaseRowAccountList, System.IDisposable
  {

    internal TCustomIntervalInfo FOwner;
    /// <summary>
    /// OwnsObjects is set to false in the constructor, so removing or clearing accounts only
    /// detaches them and never frees them.
    /// </summary>
    internal TObjectList FList;
    protected internal Boolean Disposed_;
    internal TRowAccount GetAccount(Int32 Index) { return FList[Index] as TRowAccount; }

    internal void SetAccount(Int32 Index, [In] TRowAccount Value) { FList[Index] = Value; }

    internal void SetOwner([In] TCustomIntervalInfo Value) { FOwner = Value; }

    /// <summary>
    /// The order is: drop this list from the account's owners, extract the account from FList, then
    /// notify the account's data observers with ccRemoved and this list as sender. The observers
    /// are notified whether or not Extract found the account.
    /// </summary>
    internal void Local_Delete(TRowAccount aAccount)
    {
      aAccount.RemoveOwner(this);
      FList.Extract(aAccount);
      aAccount.FDataObservers.NotifyObservers(TChangedCommand.ccRemoved, this, aAccount);
    }

    internal Int32 GetCount() { return FList.Count; }
    public TRowAccountList(TCustomIntervalInfo aOwner) : base()
    {
      FList = new TObjectList();
      FList.OwnsObjects = false;
      this.FOwner = aOwner;
    }

    /// <summary>
    /// Clear runs first, so every account drops this owner and notifies its observers before FList
    /// is freed and nulled. Disposed_ makes a second call do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        Clear();
        Object L_Object = this.FList;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref L_Object);
        this.FList = (TObjectList)L_Object;
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Returns false and changes nothing if the same instance is already in the list, because
    /// IndexOf compares by identity. Otherwise it appends the account, registers this list as its
    /// owner, and calls AccountAdded on the interval-owner interface when one is resolvable.
    /// </summary>
    public Boolean Add(TRowAccount aAccount)
    {
      Boolean Result = FList.IndexOf(aAccount) == -1;
      if (Result)
      {
        FList.Add(aAccount);
        aAccount.AddOwner(this);
         IAccountIntervalInfoListOwner Intf = GetRowAccountIntervalOwner() ;
        
        if (Intf!= null)
          Intf.AccountAdded(aAccount, this);
      };
      return Result;
    }

    /// <summary>
    /// Removes the first account whose id matches exactly under ordinal, case-sensitive comparison.
    /// An unknown id is ignored.
    /// </summary>
    public void Delete(string aAccountId)
    {
      TRowAccount A = FindAccount(aAccountId);
      if (A != null)
        this.Local_Delete(A);
    }

    public void Delete(TRowAccount aAccount) { this.Local_Delete(aAccount); }
    public void Clear()
    {
      for (int I = FList.Count - 1; I >= 0; I--)
        Local_Delete(FList[I] as TRowAccount);
    }

    /// <summary>
    /// Returns false when no interval owns this list. Otherwise it delegates to the interval-owner
    /// interface and passes the owning interval's Kind with the values.
    /// </summary>
    public Boolean AdjustValues([In] TRowAccount aAccount, TARMValues aValues, Object RowManager)
    {
      Boolean Result = false;
      if (Owner != null)
      {
        IAccountIntervalInfoListOwner  Intf = GetRowAccountIntervalOwner();
        Result = Intf.AdjustAccountValues(aAccount, Owner.Kind, aValues, RowManager);
      };
      return Result;
    }

    /// <summary>
    /// Linear scan using ordinal comparison. The first match wins, and null is returned when
    /// nothing matches.
    /// </summary>
    public TRowAccount FindAccount([In] string aAccountId)
    {
      TRowAccount Result;
      for (int I = 0, stop_1 = this.Count - 1; I <= stop_1; I++)
      {
        Result = this[I];
        if (String.CompareOrdinal(Result.AccountId, aAccountId) == 0)
          return Result;
      };
      return null;
    }

    /// <summary>
    /// Resolves Owner.Owner.Owner (interval, its interval list, that list's owner) and casts the
    /// result to the interface. Any exception from the cast or a null link is swallowed and null is
    /// returned.
    /// </summary>
    public IAccountIntervalInfoListOwner GetRowAccountIntervalOwner()
    {
       IAccountIntervalInfoListOwner  Result = null;

      try { if (Owner != null) Result = (IAccountIntervalInfoListOwner)Owner.Owner.Owner; }
      catch (Exception) { Result = null; }

      return Result;
    }

    [System.Runtime.CompilerServices.IndexerName("Accounts")]
    [System.ComponentModel.Browsable(false)]
    public TRowAccount this[Int32 Index]
    {
      // GetAccount uses `as`, so an entry of another class reads as null instead of throwing.
      get { return GetAccount(Index); }
      set { SetAccount(Index, value); }
    }
    [System.ComponentModel.Browsable(false)]
    public Int32 Count { get { return GetCount(); } }
    [System.ComponentModel.Browsable(false)]
    public TCustomIntervalInfo Owner
    {
      get { return FOwner; }
      set { SetOwner(value); }
    }
    static TRowAccountList() { }
  }

  [Borland.Delphi.TUnitNameAttribute("RowAccountUnit")]
  public partial class TAccountProxy
  {
    /// <summary>
    /// Pairs an account with the list it was taken from. Filled by the GetAccounts methods.
    /// </summary>
    public TRowAccount RowAccount;
    public TRowAccountList RowAccountList;
    public TAccountProxy(TRowAccount aRowAccount, TRowAccountList aRowAccountList)
    {
      RowAccount = aRowAccount;
      RowAccountList = aRowAccountList;
    }

    public void Free() { TObjectHelper.Free(this); }
    public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
    [TMethod(MethodFlag.ccStatic)]
    public static string ClassName(TAccountProxy.ch Self) { return TObjectHelper.ClassName(Self); }
    [TMethod(MethodFlag.ccStatic)]
    public static Boolean ClassNameIs(TAccountProxy.ch Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethod(MethodFlag.ccStatic)]
    public static __na21253d601aa31a4612b438b ClassParent(TAccountProxy.ch Self) { return TObjectHelper.ClassParent(Self); }
    [TMethod(MethodFlag.ccStatic)]
    public static System.Type ClassInfo(TAccountProxy.ch Self) { return TObjectHelper.ClassInfo(Self); }
    [TMethod(MethodFlag.ccStatic)]
    public static Boolean InheritsFrom(TAccountProxy.ch Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethod(MethodFlag.ccStatic)]
    public static System.Reflection.MemberInfo MethodAddress(TAccountProxy.ch Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
    [TMethod(MethodFlag.ccStatic)]
    public static string MethodName(TAccountProxy.ch Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
    public Object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }
    static TAccountProxy() { }
  }
}

namespace AccountRowIntervalUnit
{
  /// <summary>
  /// Uses the same account handling as TRowIntervalInfo for a group interval, but releases its list
  /// through IDisposable.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("AccountRowIntervalUnit")]
  public class TRowGroupIntervalInfo : TGroupIntervalInfo, System.IDisposable
  {

    internal TRowAccountList FAccounts;
    protected internal Boolean Disposed_;
    public TRowGroupIntervalInfo() : base()
    {
      this.FAccounts = new TRowAccountList(this);
    }

    public TRowGroupIntervalInfo([In] string aGroupId, [In] TIntervalInfoKind aKind) :
      base(aGroupId, aKind)
    {
      this.FAccounts = new TRowAccountList(this);
    }

    /// <summary>
    /// Frees the account list once, guarded by Disposed_. Unlike TRowIntervalInfo.Destroy, it calls
    /// no base teardown.
    /// </summary>
    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        this.FAccounts.Free();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Works like TRowIntervalInfo.GetAccounts: nothing is added while Owner is null, and otherwise
    /// one proxy is added per account, tied to FAccounts.
    /// </summary>
    public void GetAccounts([In] TObjectList aAccountProxyList)
    {
      if (Owner != null)
      {
        TRowAccount A;
        for (int I = 0, stop_1 = this.FAccounts.Count - 1; I <= stop_1; I++)
        {
          A = this.FAccounts[I];
          aAccountProxyList.Add(new TAccountProxy(A, this.FAccounts));
        }
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TRowAccountList Accounts { get { return FAccounts; } }
    static TRowGroupIntervalInfo() { }
  }
}
