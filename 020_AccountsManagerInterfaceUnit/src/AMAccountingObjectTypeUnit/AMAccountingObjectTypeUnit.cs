/*
 * Defines a query object for accounting object types and the object type item itself. The query's
 * fields hold filters that use negative sentinel values for "no filter", and its sort settings
 * apply two ways: GetCommandText turns them into SQL for the database, and Filter and SortCompare
 * apply the same rules in memory. TAccountingObjectType holds one row, trims and length-limits its
 * id and name, and saves, changes or deletes itself. Each write path checks DB.Cache.Active: when
 * the cache is active it changes the cached list and sets NewInCache, ChangedInCache or
 * DeletedInCache; otherwise it writes to the database. Each successful add, modify or delete then
 * calls DB.NotifyChange.
 */
using System;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AMBaseClassUnit;
using AccountsDbUnit;
using HighestUsedUniqueIdsUnit;

namespace AMAccountingObjectTypeUnit
{
  [TUnitName("AMAccountingObjectTypeUnit")]
  public partial class TAccountingObjectTypeQuery : IAccountingObjectTypeQuery, IGetInstance
  {
    /// <summary>
    /// -1 means no unique id filter; the constructor sets this value.
    /// </summary>
    internal Int32 FObjectTypeUniqueId;
    /// <summary>
    /// -2 means no parent filter and -3 means any parent other than -1; every other value must
    /// match exactly. The constructor sets -2.
    /// </summary>
    internal Int32 FParentObjectTypeUniqueId;
    /// <summary>
    /// Null or empty means no object type id filter.
    /// </summary>
    internal String FObjectTypeId;
    internal TAccountingObjectTypeSortOrder FSortOrder;
    internal TSortDirection FSortDirection;

    internal Int32 GetObjectTypeUniqueId()
    {
      return FObjectTypeUniqueId;
    }

    Int32 IAccountingObjectTypeQuery.GetObjectTypeUniqueId()
    {
      return GetObjectTypeUniqueId();
    }

    internal void SetObjectTypeUniqueId(Int32 AObjectTypeUniqueId)
    {
      FObjectTypeUniqueId = AObjectTypeUniqueId;
    }

    void IAccountingObjectTypeQuery.SetObjectTypeUniqueId(Int32 AObjectTypeUniqueId)
    {
      SetObjectTypeUniqueId(AObjectTypeUniqueId);
    }

    internal Int32 GetParentObjectTypeUniqueId()
    {
      return FParentObjectTypeUniqueId;
    }

    Int32 IAccountingObjectTypeQuery.GetParentObjectTypeUniqueId()
    {
      return GetParentObjectTypeUniqueId();
    }

    internal void SetParentObjectTypeUniqueId(Int32 AParentObjectTypeUniqueId)
    {
      FParentObjectTypeUniqueId = AParentObjectTypeUniqueId;
    }

    void IAccountingObjectTypeQuery.SetParentObjectTypeUniqueId(Int32 AParentObjectTypeUniqueId)
    {
      SetParentObjectTypeUniqueId(AParentObjectTypeUniqueId);
    }

    internal String GetObjectTypeId()
    {
      return FObjectTypeId;
    }

    String IAccountingObjectTypeQuery.GetObjectTypeId()
    {
      return GetObjectTypeId();
    }

    internal void SetObjectTypeId([In] String AObjectTypeId)
    {
      FObjectTypeId = AObjectTypeId;
    }

    void IAccountingObjectTypeQuery.SetObjectTypeId(String AObjectTypeId)
    {
      SetObjectTypeId(AObjectTypeId);
    }

    internal TAccountingObjectTypeSortOrder GetSortOrder()
    {
      return FSortOrder;
    }

    TAccountingObjectTypeSortOrder IAccountingObjectTypeQuery.GetSortOrder()
    {
      return GetSortOrder();
    }

    internal void SetSortOrder(TAccountingObjectTypeSortOrder Value)
    {
      FSortOrder = Value;
    }

    void IAccountingObjectTypeQuery.SetSortOrder(TAccountingObjectTypeSortOrder Value)
    {
      SetSortOrder(Value);
    }

    internal TSortDirection GetSortDirection()
    {
      return FSortDirection;
    }

    TSortDirection IAccountingObjectTypeQuery.GetSortDirection()
    {
      return GetSortDirection();
    }

    internal void SetSortDirection(TSortDirection Value)
    {
      FSortDirection = Value;
    }

    void IAccountingObjectTypeQuery.SetSortDirection(TSortDirection Value)
    {
      SetSortDirection(Value);
    }

    internal Object GetInstance()
    {
      return this;
    }

    Object IGetInstance.GetInstance()
    {
      return GetInstance();
    }

    internal String GetCommandText()
    {
      // Builds the full statement. For example, unique id -1, parent 5 and an empty id give
      // "SELECT * FROM AccountingObjectTypes WHERE ParentObjectTypeUniqueId = 5", then any ORDER
      // BY text and ";".
      String Result;
      Result = "SELECT * FROM AccountingObjectTypes";
      // The WHERE clause is added only if at least one filter is set. With every filter at its
      // sentinel, all rows are selected.
      if (FObjectTypeUniqueId != -1 || FParentObjectTypeUniqueId != -2 || !String.IsNullOrEmpty(FObjectTypeId))
      {
        // AddToSqlString uses FirstCondition_ through ref to track whether a condition has already
        // been written, so several filters can share one WHERE clause.
        Boolean FirstCondition_ = true;
        String CommandText_ = "";
        if (FObjectTypeUniqueId != -1)
        {
          CommandText_ = TMiscRoutines.AddToSqlString(CommandText_, SysUtils.Format("UniqueId = %d", new Object[]{FObjectTypeUniqueId}), ref FirstCondition_);
        }
        if (FParentObjectTypeUniqueId != -2)
        {
          if (FParentObjectTypeUniqueId != -3)
          {
            CommandText_ = TMiscRoutines.AddToSqlString(CommandText_, SysUtils.Format("ParentObjectTypeUniqueId = %d", new Object[]{FParentObjectTypeUniqueId}), ref FirstCondition_);
          }
          else
          {
            // The -3 sentinel becomes "ParentObjectTypeUniqueId <> -1", which excludes rows whose
            // parent is -1. GetParentObjectType treats -1 as having no parent.
            CommandText_ = TMiscRoutines.AddToSqlString(CommandText_, SysUtils.Format("ParentObjectTypeUniqueId <> %d", new Object[]{(-1)}), ref FirstCondition_);
          }
        }
        if (!String.IsNullOrEmpty(FObjectTypeId))
        {
          // QuotedStr wraps the id in quotes, so the text goes into the SQL as a string literal.
          CommandText_ = TMiscRoutines.AddToSqlString(CommandText_, SysUtils.Format("ObjectTypeId = %s", new Object[]{SysUtils.QuotedStr(FObjectTypeId)}), ref FirstCondition_);
        }
        Result = Result + " WHERE " + Convert.ToString(CommandText_);
      }
      // A filter on unique id or object type id leaves out the ORDER BY clause. In those cases
      // FSortOrder and FSortDirection have no effect on the SQL.
      if (FObjectTypeUniqueId != -1 || !String.IsNullOrEmpty(FObjectTypeId))
      {
        Result = Result + ";";
      }
      else
      {
        Result = Result + GetOrderByCommandText() + ";";
      }
      return Result;
    }

    internal String GetOrderByCommandText()
    {
      // Each ORDER BY template has a %s slot that takes "DESC" or an empty string. An unspecified
      // or unknown sort order gives an empty string.
      String Result;
      TAccountingObjectTypeSortOrder sw;
      if (FSortOrder != TAccountingObjectTypeSortOrder.aotsoUnspecified)
      {
        sw = FSortOrder;
        if (sw == TAccountingObjectTypeSortOrder.aotsoUniqueId) 
        {
          Result = " ORDER BY AccountingObjectTypes.UniqueId %s";
        }
        else if (sw == TAccountingObjectTypeSortOrder.aotsoObjectTypeId) 
        {
          // Left-padding the id with spaces to 30 characters sorts shorter ids first. For example,
          // "9" becomes 29 spaces plus "9" and "10" becomes 28 spaces plus "10". At the 29th
          // character a space comes before "1", so "9" sorts before "10". SortCompare pads the
          // same way in memory.
          Result = " ORDER BY Space(30 - Len(ObjectTypeId)) + ObjectTypeId %s";
        }
        else if (sw == TAccountingObjectTypeSortOrder.aotsoObjectTypeName) 
        {
          Result = " ORDER BY ObjectTypeName %s";
        }
        else
        {
          Result = "";
        }
        if (FSortDirection == TSortDirection.sdDescending)
        {
          Result = SysUtils.Format(Result, new Object[]{"DESC"});
        }
        else
        {
          Result = SysUtils.Format(Result, new Object[]{""});
        }
      }
      else
      {
        Result = "";
      }
      return Result;
    }

    internal Boolean Filter(IAccountingObjectType AccountingObjectType)
    {
      // Applies the same filter rules as GetCommandText to an item already in memory. An item
      // passes only if the unique id, parent and object type id conditions all hold.
      Boolean Result = false;
      // The parent part rejects an item in two cases: the filter is neither -2 nor -3 and the
      // parent ids differ, or the filter is -3 and the item's parent is -1.
      if ((FObjectTypeUniqueId == -1 || AccountingObjectType.UniqueId == FObjectTypeUniqueId) && !(FParentObjectTypeUniqueId != -2 && (FParentObjectTypeUniqueId != -3 && AccountingObjectType.ParentObjectTypeUniqueId != FParentObjectTypeUniqueId || FParentObjectTypeUniqueId == -3 && AccountingObjectType.ParentObjectTypeUniqueId == -1)) && (String.IsNullOrEmpty(FObjectTypeId) || AccountingObjectType.ObjectTypeId == FObjectTypeId))
      {
        Result = true;
      }
      return Result;
    }

    internal Int32 SortCompare([IInterface] Object CurrentItem, [IInterface] Object SearchKey)
    {
      // Returns a negative, zero or positive value, as a comparer does. Descending direction flips
      // the sign, and an unspecified sort order returns 0, so all items compare as equal.
      Int32 Result;
      String Slt;
      String Srt;
      Int32 Llt;
      Int32 Lrt;
      if (FSortOrder != TAccountingObjectTypeSortOrder.aotsoUnspecified)
      {
        switch (FSortOrder)
        {
          case TAccountingObjectTypeSortOrder.aotsoUniqueId: 
            Result = ((IAccountingObjectType)(CurrentItem)).UniqueId - ((IAccountingObjectType)(SearchKey)).UniqueId;
            break;
          case TAccountingObjectTypeSortOrder.aotsoObjectTypeId: 
            Slt = ((IAccountingObjectType)(CurrentItem)).ObjectTypeId;
            Srt = ((IAccountingObjectType)(SearchKey)).ObjectTypeId;
            // A null ObjectTypeId counts as length 0.
            Llt = Slt == null ? 0 : Slt.Length;
            Lrt = Srt == null ? 0 : Srt.Length;
            // The shorter id is left-padded with spaces to the other id's length before comparing.
            // For example, "9" against "10" compares " 9" with "10", which matches the SQL
            // Space-padding order.
            if (Llt == Lrt)
            {
              Result = SysUtils.CompareStr(Slt, Srt, Borland.Vcl.TLocaleOptions.loUserLocale);
            }
            else if (Llt > Lrt)
            {
              Result = SysUtils.CompareStr(Slt, new String(' ', Llt - Lrt) + Srt, Borland.Vcl.TLocaleOptions.loUserLocale);
            }
            else
            {
              Result = SysUtils.CompareStr(new String(' ', Lrt - Llt) + Slt, Srt, Borland.Vcl.TLocaleOptions.loUserLocale);
            }
            break;
          case TAccountingObjectTypeSortOrder.aotsoObjectTypeName: 
            // Names use AnsiCompareStr, while ids use CompareStr with loUserLocale.
            Result = SysUtils.AnsiCompareStr(((IAccountingObjectType)(CurrentItem)).ObjectTypeName, ((IAccountingObjectType)(SearchKey)).ObjectTypeName);
            break;
          default: 
            Result = 0;
            break;
        }
        if (FSortDirection == TSortDirection.sdDescending)
        {
          Result = -Result;
        }
      }
      else
      {
        Result = 0;
      }
      return Result;
    }

    /// <summary>
    /// The sentinels set here mean a new query starts with no unique id or parent filter.
    /// FObjectTypeId starts as null, so it adds no id filter either.
    /// </summary>
    public TAccountingObjectTypeQuery()
    {
      FObjectTypeUniqueId = -1;
      FParentObjectTypeUniqueId = -2;
    }

    public static TAccountingObjectTypeQuery GetInstance(IAccountingObjectTypeQuery AccountingObjectTypeQuery)
    {
      // Gets the concrete query back from its interface through IGetInstance. The interface object
      // must implement IGetInstance and return a TAccountingObjectTypeQuery, or one of the casts
      // throws.
      return ((TAccountingObjectTypeQuery)(((IGetInstance)(AccountingObjectTypeQuery)).GetInstance()));
    }

    /// <summary>
    /// Free and the members that follow forward to TObjectHelper with this instance or the given
    /// Self.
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
    public static String ClassName(cc Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static Boolean ClassNameIs(cc Self, [In] String Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cc Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(cc Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static Boolean InheritsFrom(cc Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(cc Self, [In] String AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static String MethodName(cc Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([In] String AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref Object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TAccountingObjectTypeQuery()
    {
      // Runs the unit class's static constructor before this class is first used.
      RuntimeHelpers.RunClassConstructor(typeof (global::AMAccountingObjectTypeUnit.Units.AMAccountingObjectTypeUnit).TypeHandle);
    }
  }
  
  [TUnitName("AMAccountingObjectTypeUnit")]
  public partial class TAccountingObjectType : TBaseItemClass, IAccountingObjectType, IExtendedTableInfo
  {
    internal Int32 FUniqueId;
    internal Int32 FParentObjectTypeUniqueId;
    internal String FObjectTypeId;
    internal String FObjectTypeName;
    /// <summary>
    /// GetParentObjectType reads this field before falling back to a query.
    /// </summary>
    internal IAccountingObjectType FAccountingObjectType;

    /// <summary>
    /// Returns an empty string for null and otherwise at most the first Count characters. For
    /// example, LeftCopy("abcdef", 3) gives "abc".
    /// </summary>
    private static String LeftCopy(String S, Int32 Count)
    {
      if (S == null)
      {
        return String.Empty;
      }
      return S.Length > Count ? S.Substring(0, Count) : S;
    }

    internal Int32 GetUniqueId()
    {
      return FUniqueId;
    }

    Int32 IAccountingObjectType.GetUniqueId()
    {
      return GetUniqueId();
    }

    internal Int32 GetParentObjectTypeUniqueId()
    {
      return FParentObjectTypeUniqueId;
    }

    Int32 IAccountingObjectType.GetParentObjectTypeUniqueId()
    {
      return GetParentObjectTypeUniqueId();
    }

    internal void SetParentObjectTypeUniqueId(Int32 AParentObjectTypeUniqueId)
    {
      FParentObjectTypeUniqueId = AParentObjectTypeUniqueId;
    }

    void IAccountingObjectType.SetParentObjectTypeUniqueId(Int32 AParentObjectTypeUniqueId)
    {
      SetParentObjectTypeUniqueId(AParentObjectTypeUniqueId);
    }

    internal IAccountingObjectType GetParentObjectType()
    {
      IAccountingObjectType Result;
      IAccountingObjectTypeQuery Query;
      IAccountingObjectTypeList List;
      // A parent id of -1 means no parent, so the result is null.
      Result = null;
      if (FParentObjectTypeUniqueId != -1)
      {
        if (FAccountingObjectType != null && FParentObjectTypeUniqueId == FAccountingObjectType.ParentObjectTypeUniqueId)
        {
          Result = FAccountingObjectType;
        }
        else
        {
          // Looks up the parent by unique id through the accounts manager. The result is used only
          // when exactly one item comes back; no match or several matches give null.
          Query = new TAccountingObjectTypeQuery();
          Query.ObjectTypeUniqueId = FParentObjectTypeUniqueId;
          List = (FAccountsManager as IAccountsManager).GetAccountingObjectTypeList(Query);
          if (List != null && List.Count == 1)
          {
            Result = List[0];
          }
        }
      }
      return Result;
    }

    IAccountingObjectType IAccountingObjectType.GetParentObjectType()
    {
      return GetParentObjectType();
    }

    internal String GetObjectTypeId()
    {
      return FObjectTypeId;
    }

    String IAccountingObjectType.GetObjectTypeId()
    {
      return GetObjectTypeId();
    }

    internal void SetObjectTypeId([In] String AObjectTypeId)
    {
      // The id is trimmed, cut to 30 characters and trimmed again. If nothing is left it throws,
      // so FObjectTypeId never holds a blank value set through this method.
      if (!String.IsNullOrEmpty(SysUtils.Trim(LeftCopy(SysUtils.Trim(AObjectTypeId), 30))))
      {
        FObjectTypeId = LeftCopy(SysUtils.Trim(AObjectTypeId), 30);
      }
      else
      {
        throw new Exception("Invalid object type id. It must not be empty.");
      }
    }

    void IAccountingObjectType.SetObjectTypeId(String AObjectTypeId)
    {
      SetObjectTypeId(AObjectTypeId);
    }

    internal String GetObjectTypeName()
    {
      return FObjectTypeName;
    }

    String IAccountingObjectType.GetObjectTypeName()
    {
      return GetObjectTypeName();
    }

    internal void SetObjectTypeName([In] String AObjectTypeName)
    {
      // Works like SetObjectTypeId with a 50-character limit. A blank name falls back to the
      // default name from the strings unit instead of throwing.
      if (!String.IsNullOrEmpty(SysUtils.Trim(LeftCopy(SysUtils.Trim(AObjectTypeName), 50))))
      {
        FObjectTypeName = LeftCopy(SysUtils.Trim(AObjectTypeName), 50);
      }
      else
      {
        FObjectTypeName = LeftCopy(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.NameToGiveToObjectTypesWithUnknownName, 50);
      }
    }

    void IAccountingObjectType.SetObjectTypeName(String AObjectTypeName)
    {
      SetObjectTypeName(AObjectTypeName);
    }

    internal void AddAccountingObjectType(TAccountsDatabase DB)
    {
      TAccountsDatabase Self;
      String aName;
      Object[] Largs;
      // Validate runs before either path, so an item with a blank id or name reaches neither the
      // cache nor the database.
      Validate();
      if (DB.Cache.Active)
      {
        NewInCache = true;
        // Adds a copy made by CreateCopy to the cache, not this instance, so later changes to this
        // object do not change the cached item.
        TAccountingObjectTypeList.GetInstance(DB.Cache.AccountingObjectTypes).FList.Add(CreateCopy());
      }
      else
      {
        Self = DB;
        // The stored procedure takes its arguments in this order: unique id, parent id, object
        // type id, name. FUniqueId must already be set, which AddOrModify does.
        aName = "InsertIntoAccountingObjectTypes";
        Largs = new Object[4];
        Largs[0] = FUniqueId;
        Largs[1] = FParentObjectTypeUniqueId;
        Largs[2] = FObjectTypeId;
        Largs[3] = FObjectTypeName;
        Self.ExecuteStoredProc(aName, Largs, FExtendedTableInfo);
      }
      // The insert notification is sent on both the cache path and the database path.
      DB.NotifyChange(this, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitAccountingObjectTypes);
    }

    internal void ModifyAccountingObjectType(TAccountsDatabase DB)
    {
      TAccountsDatabase Self;
      String aName;
      Object[] Largs;
      IAccountingObjectType Temp;
      Validate();
      if (DB.Cache.Active)
      {
        ChangedInCache = true;
        // Finds the cached item by FUniqueId and copies this item's fields into it with Assign.
        Temp = TAccountingObjectTypeList.GetInstance(DB.Cache.AccountingObjectTypes).GetAccountingObjectTypeByUniqueId(FUniqueId);
        TAccountingObjectType.GetInstance(Temp).Assign(this);
      }
      else
      {
        Self = DB;
        // Takes the same four arguments in the same order as the insert procedure.
        aName = "UpdateAccountingObjectTypes";
        Largs = new Object[4];
        Largs[0] = FUniqueId;
        Largs[1] = FParentObjectTypeUniqueId;
        Largs[2] = FObjectTypeId;
        Largs[3] = FObjectTypeName;
        Self.ExecuteStoredProc(aName, Largs, FExtendedTableInfo);
      }
      DB.NotifyChange(this, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitAccountingObjectTypes);
    }

    internal void AddOrModify(TAccountsDatabase DB)
    {
      // A unique id of -1 marks an item not yet saved. It gets a new id from the database and is
      // added; any other id is treated as a change to an existing item.
      if (FUniqueId == -1)
      {
        // Validating here means an invalid item throws before GetNewUniqueId takes a new id.
        Validate();
        FUniqueId = DB.GetNewUniqueId(TUniqueIdName.uinAccountingObjectType);
        AddAccountingObjectType(DB);
      }
      else
      {
        ModifyAccountingObjectType(DB);
      }
    }

    internal IExtendedFieldInfo GetExtendedField([In] String FieldName)
    {
      return FExtendedTableInfo.GetField(FieldName);
    }

    IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(String FieldName)
    {
      return GetExtendedField(FieldName);
    }

    internal void Validate()
    {
      // Blank means empty after trimming. Null also counts as blank.
      if (String.IsNullOrEmpty(SysUtils.Trim(FObjectTypeId)))
      {
        throw new Exception("Invalid object type id. It must not be empty.");
      }
      if (String.IsNullOrEmpty(SysUtils.Trim(FObjectTypeName)))
      {
        throw new Exception("Invalid object type name. It must not be empty.");
      }
    }

    public TAccountingObjectType(TAccountsDatabase DB, [DefaultParameterValue(null)] OleDbDataReader Reader) : 
        base(DB, "AccountingObjectTypes")
    {
      // A reader fills the fields from the current row. Without a reader the item starts unsaved,
      // with unique id -1, parent -1 (no parent) and empty id and name.
      if (Reader != null)
      {
        // A negative column index means there is no plain UniqueId column. In that case the
        // table-qualified "AccountingObjectTypes.UniqueId" column is read.
        Int32 I = TDataRecordExtensions.ColumnIndex(Reader, "UniqueId");
        if (I >= 0)
        {
          FUniqueId = ((Int32)(Reader[I]));
        }
        else
        {
          FUniqueId = ((Int32)(Reader["AccountingObjectTypes.UniqueId"]));
        }
        FParentObjectTypeUniqueId = ((Int32)(Reader["ParentObjectTypeUniqueId"]));
        // The "as String" casts leave a null field when the column value is not a string.
        FObjectTypeId = Reader["ObjectTypeId"] as String;
        FObjectTypeName = Reader["ObjectTypeName"] as String;
        FExtendedTableInfo.InitializeExtendedFields(Reader);
      }
      else
      {
        FUniqueId = -1;
        FParentObjectTypeUniqueId = -1;
        FObjectTypeId = SysUtils.EmptyStr;
        FObjectTypeName = SysUtils.EmptyStr;
        FExtendedTableInfo.InitializeExtendedFields(null);
      }
    }

    public TAccountingObjectType([IInterface] Object AccountsManager, [In] String TableName) : base(AccountsManager, TableName)
    {
    }

    /// <summary>
    /// Disposed_ makes a second Dispose call do nothing.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        FExtendedTableInfo = null;
        base.Dispose();
        Disposed_ = true;
      }
    }

    [return: IInterface]
    public override Object CreateCopy()
    {
      Object Result;
      // Creates a new item with the same accounts manager and copies the fields through Assign.
      Result = new TAccountingObjectType(FAccountsManager, "AccountingObjectTypes");
      TAccountingObjectType.GetInstance(((IAccountingObjectType)(Result))).Assign(this);
      return Result;
    }

    public override void Assign(TBaseItemClass Source)
    {
      TAccountingObjectType Temp;
      // Source must be a TAccountingObjectType, or the cast throws after base.Assign has already
      // run. FAccountingObjectType is not copied.
      base.Assign(Source);
      Temp = (TAccountingObjectType)Source;
      FUniqueId = Temp.FUniqueId;
      FParentObjectTypeUniqueId = Temp.FParentObjectTypeUniqueId;
      FObjectTypeId = Temp.FObjectTypeId;
      FObjectTypeName = Temp.FObjectTypeName;
    }

    public static TAccountingObjectType GetInstance(IAccountingObjectType AccountingObjectType)
    {
      return ((TAccountingObjectType)(((IGetInstance)(AccountingObjectType)).GetInstance()));
    }

    public static void AddOrModify(IAccountingObjectType AAccountingObjectType, TAccountsDatabase DB)
    {
      GetInstance(AAccountingObjectType).AddOrModify(DB);
    }

    public static void AddAccountingObjectType(IAccountingObjectType AAccountingObjectType, TAccountsDatabase DB)
    {
      // This public entry point does not allow an active cache, although the instance method it
      // calls has a cache branch.
      if (DB.Cache.Active)
      {
        throw new Exception("TAccountingObjectType.AddAccountingObjectType: This method is not allowed when the cache is active.");
      }
      GetInstance(AAccountingObjectType).AddAccountingObjectType(DB);
    }

    public static void Delete(IAccountingObjectType AAccountingObjectType, TAccountsDatabase DB)
    {
      IAccountingObjectType Temp;
      TAccountsDatabase Self;
      String aName;
      Object[] Largs;
      if (DB.Cache.Active)
      {
        // With the cache active, the cached item with the same unique id is only marked as
        // deleted. If no cached item matches, nothing is marked.
        Temp = TAccountingObjectTypeList.GetInstance(DB.Cache.AccountingObjectTypes).GetAccountingObjectTypeByUniqueId(AAccountingObjectType.UniqueId);
        if (Temp != null)
        {
          TAccountingObjectType.GetInstance(Temp).DeletedInCache = true;
        }
      }
      else
      {
        Self = DB;
        aName = "DELETE FROM AccountingObjectTypes WHERE UniqueId = ?;";
        Largs = new Object[1];
        Largs[0] = AAccountingObjectType.UniqueId;
        // The unique id is passed as the value for the ? parameter.
        Self.ExecuteNonQueryCommand(aName, Largs);
      }
      // The delete notification is sent in every case, even when no cached item matched.
      DB.NotifyChange(AAccountingObjectType, TAMNotifyEvent.amneDelete, TAMNotifierInterfaceType.amnitAccountingObjectTypes);
    }

    public static IAccountingObjectType GetAccountingObjectTypeByObjectTypeId([IInterface] Object AAccountsManager, [In] String AObjectTypeId, TAccountsDatabase DB)
    {
      IAccountingObjectType Result;
      OleDbDataReader Reader;
      TAccountsDatabase Self;
      String aSQL;
      Object[] args;
      if (DB.Cache.Active)
      {
        Result = TAccountingObjectTypeList.GetInstance(DB.Cache.AccountingObjectTypes).GetAccountingObjectTypeByObjectTypeId(AObjectTypeId);
        if (Result != null)
        {
          // Returns a copy of the cached item, so changes made by the caller do not change the
          // cache.
          Result = ((IAccountingObjectType)(TAccountingObjectType.GetInstance(Result).CreateCopy()));
        }
      }
      else
      {
        Result = null;
        Self = DB;
        aSQL = "SELECT UniqueId, ParentObjectTypeUniqueId, ObjectTypeId, ObjectTypeName FROM AccountingObjectTypes WHERE ObjectTypeId = :ObjectTypeId;";
        args = new Object[1];
        args[0] = AObjectTypeId;
        Reader = Self.InitDataReader(aSQL, args);
        try
        {
          // Only the first row read is used. No row gives null.
          if (Reader.Read())
          {
            Result = new TAccountingObjectType(DB, Reader);
          }
        }
        finally
        {
          // The finally block closes and disposes the reader even if building the item throws.
          Reader.Close();
          Reader.Dispose();
          Reader = null;
        }
      }
      return Result;
    }

    static TAccountingObjectType()
    {
      // Like the query class, this runs the unit class's static constructor first.
      RuntimeHelpers.RunClassConstructor(typeof (global::AMAccountingObjectTypeUnit.Units.AMAccountingObjectTypeUnit).TypeHandle);
    }

    public TAccountingObjectType(TAccountsDatabase DB, [In] String TableName) : base(DB, TableName)
    {
    }

    public TAccountingObjectType() : base(null, "AccountingObjectTypes")
    {
    }
  }
}
