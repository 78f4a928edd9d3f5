/*
 * Holds the criteria for selecting accounting objects (unique id, object id text, type id, ledger
 * entry id, sort order and direction, and whether to fetch types) and turns them into a SQL
 * SELECT, a row filter, or a comparer. Each getter and setter exists as an internal method, and an
 * explicit IAccountingObjectQuery member forwards to it. GetCommandText builds the FROM part, an
 * optional join, and a WHERE clause assembled condition by condition through
 * TMiscRoutines.AddToSqlString. It then appends GetOrderByCommandText unless a single object is
 * targeted. Filter and SortCompare apply the same criteria to objects already in memory, and -1 or
 * an empty object id means "no restriction".
 */
using System;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;

namespace AMAccountingObjectUnit
{
  public partial class TAccountingObjectQuery : IAccountingObjectQuery, IGetInstance {
    /// <summary>
    /// -1 means no restriction; this value is set in the constructor.
    /// </summary>
    internal int FAccountingObjectUniqueId;
    /// <summary>
    /// Null or empty means no restriction; comparisons treat null as empty and are ordinal.
    /// </summary>
    internal string FObjectId;
    internal int FAccountingObjectTypeUniqueId;
    /// <summary>
    /// Used only by GetCommandText; Filter ignores it.
    /// </summary>
    internal int FLedgerEntryUniqueId;
    /// <summary>
    /// When true, GetCommandText joins AccountingObjectTypes even if the sort order does not need
    /// that table.
    /// </summary>
    internal bool FFetchAccountingObjectTypes;
    /// <summary>
    /// Selects both the ORDER BY template and the SortCompare branch; aosoUnspecified yields no
    /// ordering and a compare result of 0.
    /// </summary>
    internal TAccountingObjectSortOrder FSortOrder;
    /// <summary>
    /// Only sdDescending reverses the order; any other value sorts ascending.
    /// </summary>
    internal TSortDirection FSortDirection;
    internal int GetAccountingObjectUniqueId() {
      return FAccountingObjectUniqueId;
    }
    /// <summary>
    /// Each explicit interface member forwards to its internal twin, so code inside the assembly
    /// and interface callers share one implementation.
    /// </summary>
    int IAccountingObjectQuery.GetAccountingObjectUniqueId() { return GetAccountingObjectUniqueId(); }
    internal void SetAccountingObjectUniqueId(int AAccountingObjectUniqueId) { FAccountingObjectUniqueId = AAccountingObjectUniqueId; }
    void IAccountingObjectQuery.SetAccountingObjectUniqueId(int AAccountingObjectUniqueId) { SetAccountingObjectUniqueId(AAccountingObjectUniqueId); }
    internal string GetObjectId() {
      return FObjectId;
    }
    string IAccountingObjectQuery.GetObjectId() { return GetObjectId(); }
    internal void SetObjectId([System.Runtime.InteropServices.In] string AObjectId) { FObjectId = AObjectId; }
    void IAccountingObjectQuery.SetObjectId(string AObjectId) { SetObjectId(AObjectId); }
    internal int GetAccountingObjectTypeUniqueId() {
      return FAccountingObjectTypeUniqueId;
    }
    int IAccountingObjectQuery.GetAccountingObjectTypeUniqueId() { return GetAccountingObjectTypeUniqueId(); }
    internal void SetAccountingObjectTypeUniqueId(int AAccountingObjectTypeUniqueId) { FAccountingObjectTypeUniqueId = AAccountingObjectTypeUniqueId; }
    void IAccountingObjectQuery.SetAccountingObjectTypeUniqueId(int AAccountingObjectTypeUniqueId) { SetAccountingObjectTypeUniqueId(AAccountingObjectTypeUniqueId); }
    internal int GetLedgerEntryUniqueId() {
      return FLedgerEntryUniqueId;
    }
    int IAccountingObjectQuery.GetLedgerEntryUniqueId() { return GetLedgerEntryUniqueId(); }
    internal void SetLedgerEntryUniqueId(int ALedgerEntryUniqueId) { FLedgerEntryUniqueId = ALedgerEntryUniqueId; }
    void IAccountingObjectQuery.SetLedgerEntryUniqueId(int ALedgerEntryUniqueId) { SetLedgerEntryUniqueId(ALedgerEntryUniqueId); }
    internal TAccountingObjectSortOrder GetSortOrder() {
      return FSortOrder;
    }
    TAccountingObjectSortOrder IAccountingObjectQuery.GetSortOrder() { return GetSortOrder(); }
    internal void SetSortOrder(TAccountingObjectSortOrder Value) { FSortOrder = Value; }
    void IAccountingObjectQuery.SetSortOrder(TAccountingObjectSortOrder Value) { SetSortOrder(Value); }
    internal TSortDirection GetSortDirection() {
      return FSortDirection;
    }
    TSortDirection IAccountingObjectQuery.GetSortDirection() { return GetSortDirection(); }
    internal void SetSortDirection(TSortDirection Value) { FSortDirection = Value; }
    void IAccountingObjectQuery.SetSortDirection(TSortDirection Value) { SetSortDirection(Value); }
    internal bool GetFetchAccountingObjectTypes() {
      return FFetchAccountingObjectTypes;
    }
    bool IAccountingObjectQuery.GetFetchAccountingObjectTypes() { return GetFetchAccountingObjectTypes(); }
    internal void SetFetchAccountingObjectTypes([System.Runtime.InteropServices.In] bool Value) { FFetchAccountingObjectTypes = Value; }
    void IAccountingObjectQuery.SetFetchAccountingObjectTypes(bool Value) { SetFetchAccountingObjectTypes(Value); }
    /// <summary>
    /// Returning this lets the static GetInstance recover the concrete class from an interface
    /// reference.
    /// </summary>
    internal object GetInstance() {
      return this;
    }
    object IGetInstance.GetInstance() { return GetInstance(); }
    internal string GetCommandText() {
      bool JoinObjectTypes;
      string CommandText;
      bool FirstCondition;
      string WhereClause;
      // A null FObjectId counts as empty, so no ObjectId condition is added.
      bool HasObjectId = string.CompareOrdinal(FObjectId ?? "", Borland.Vcl.Units.SysUtils.EmptyStr) != 0;
      if (FFetchAccountingObjectTypes) JoinObjectTypes = true; else {
        TAccountingObjectSortOrder SortOrder = FSortOrder;
        // The type-based sort orders reference ObjectTypeId or ObjectTypeName, so they need the
        // join. The range test relies on the enum's declared order; a member added between these
        // bounds would also trigger the join.
        JoinObjectTypes = (SortOrder >= TAccountingObjectSortOrder.aosoObjectTypeIdObjectId) && (SortOrder <= TAccountingObjectSortOrder.aosoObjectTypeNameObjectName);
      }
      // With the join, SELECT * returns columns from both tables, and both tables then have a
      // UniqueId column.
      if (!(JoinObjectTypes)) CommandText = "SELECT * FROM AccountingObjects"; else CommandText = "SELECT * FROM AccountingObjectTypes INNER JOIN AccountingObjects ON AccountingObjectTypes.UniqueId = AccountingObjects.AccountingObjectTypeUniqueId";
      // A WHERE clause is produced only when at least one criterion is set; otherwise every row is
      // selected.
      if (((FAccountingObjectUniqueId != -1) || HasObjectId || (FAccountingObjectTypeUniqueId != -1)) || (FLedgerEntryUniqueId != -1)) {
        // FirstCondition starts true and is passed by reference into every AddToSqlString call,
        // which receives the clause built so far.
        FirstCondition = true;
        WhereClause = "";
        if (FAccountingObjectUniqueId != -1) {
          // The column is qualified with AccountingObjects because the joined
          // AccountingObjectTypes table also has a UniqueId.
          WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("AccountingObjects.UniqueId = %d", new object[1] { FAccountingObjectUniqueId }), ref FirstCondition);
        }
        if (HasObjectId) {
          // QuotedStr wraps the id in single quotes and doubles any embedded quote, so O'Neil
          // becomes 'O''Neil'.
          WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("ObjectId = %s", new object[1] { Borland.Vcl.Units.SysUtils.QuotedStr(FObjectId) }), ref FirstCondition);
        }
        if (FAccountingObjectTypeUniqueId != -1) {
          WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("AccountingObjectTypeUniqueId = %d", new object[1] { FAccountingObjectTypeUniqueId }), ref FirstCondition);
        }
        if (FLedgerEntryUniqueId != -1) {
          // Ledger entry filtering goes through a subquery on LedgerEntryObjectAssociations rather
          // than a join, so each object row appears at most once.
          WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("AccountingObjects.UniqueId IN (SELECT AccountingObjectUniqueId FROM LedgerEntryObjectAssociations WHERE LedgerEntryUniqueId = %d)", new object[1] { FLedgerEntryUniqueId }), ref FirstCondition);
        }
        CommandText = CommandText + " WHERE " + WhereClause;
      }
      // A query by unique id or object id skips ORDER BY. Otherwise the possibly empty ORDER BY is
      // appended. For example, aosoObjectName ascending gives "... ORDER BY ObjectName ;", with a
      // space left where DESC would go.
      if ((FAccountingObjectUniqueId != -1) || HasObjectId) CommandText += ";"; else CommandText = CommandText + GetOrderByCommandText() + ";";
      return CommandText;
    }
    /// <summary>
    /// Each template holds one %s for the direction; %0:s reuses argument 0, so the single-element
    /// array below fills both sort keys.
    /// </summary>
    internal string GetOrderByCommandText() {
      string OrderBy;
      if (FSortOrder != TAccountingObjectSortOrder.aosoUnspecified) {
        switch (FSortOrder) {
          case TAccountingObjectSortOrder.aosoUniqueId:
            OrderBy = " ORDER BY AccountingObjects.UniqueId %s";
            break;
          case TAccountingObjectSortOrder.aosoObjectId:
            // Padding ObjectId with leading spaces up to 30 characters makes shorter ids sort
            // before longer ones, so "9" sorts as 29 spaces + "9" against 28 spaces + "10".
            OrderBy = " ORDER BY Space(30 - Len(ObjectId)) + ObjectId %s";
            break;
          case TAccountingObjectSortOrder.aosoObjectName:
            OrderBy = " ORDER BY ObjectName %s";
            break;
          case TAccountingObjectSortOrder.aosoObjectTypeIdObjectId:
            OrderBy = " ORDER BY Space(30 - Len(ObjectTypeId)) + ObjectTypeId %s, Space(30 - Len(ObjectId)) + ObjectId %0:s";
            break;
          case TAccountingObjectSortOrder.aosoObjectTypeNameObjectId:
            OrderBy = " ORDER BY ObjectTypeName %s, Space(30 - Len(ObjectId)) + ObjectId %0:s";
            break;
          case TAccountingObjectSortOrder.aosoObjectTypeNameObjectName:
            OrderBy = " ORDER BY ObjectTypeName %s, ObjectName %0:s";
            break;
          case TAccountingObjectSortOrder.aosoUnspecified:
          default:
            OrderBy = "";
            break;
        }
        // Descending substitutes DESC; ascending substitutes an empty string, because SQL defaults
        // to ascending.
        if (FSortDirection == TSortDirection.sdDescending) {
          OrderBy = Borland.Vcl.Units.SysUtils.Format(OrderBy, new object[1] { "DESC" });
        } else {
          OrderBy = Borland.Vcl.Units.SysUtils.Format(OrderBy, new object[1] { "" });
        }
      } else OrderBy = "";
      return OrderBy;
    }
    /// <summary>
    /// An object matches only if every set criterion among unique id, object id and type id agrees.
    /// The ledger entry and sort settings are not checked, and a null ObjectId on the object is
    /// treated as empty.
    /// </summary>
    internal bool Filter(IAccountingObject AccountingObject) {
      bool Matches = false;
      if ((FAccountingObjectUniqueId == -1) || (AccountingObject.UniqueId == FAccountingObjectUniqueId)) {
        if ((string.CompareOrdinal(FObjectId ?? "", Borland.Vcl.Units.SysUtils.EmptyStr) == 0) || (string.CompareOrdinal(AccountingObject.ObjectId ?? "", FObjectId ?? "") == 0)) {
          if ((FAccountingObjectTypeUniqueId == -1) || (AccountingObject.AccountingObjectTypeUniqueId == FAccountingObjectTypeUniqueId)) Matches = true;
        }
      }
      return Matches;
    }
    /// <summary>
    /// Returns negative, zero or positive to mirror the ORDER BY produced for the same FSortOrder.
    /// Id comparisons pad the shorter string with leading spaces to the longer one's length, not to
    /// 30, so "9" versus "10" is compared as " 9" versus "10". A null id counts as length 0.
    /// </summary>
    internal int SortCompare(object CurrentItem, object SearchKey) {
      int Result;
      if (FSortOrder != TAccountingObjectSortOrder.aosoUnspecified) {
        switch (FSortOrder) {
          case TAccountingObjectSortOrder.aosoUniqueId:
            // Plain subtraction of the two unique ids; the sign gives the order.
            Result = ((IAccountingObject) CurrentItem).UniqueId - ((IAccountingObject) SearchKey).UniqueId;
            break;
          case TAccountingObjectSortOrder.aosoObjectId: {
            string CurrentId = ((IAccountingObject) CurrentItem).ObjectId;
            string SearchId = ((IAccountingObject) SearchKey).ObjectId;
            int CurrentLength = (CurrentId == null) ? 0 : CurrentId.Length;
            int SearchLength = (SearchId == null) ? 0 : SearchId.Length;
            if (CurrentLength == SearchLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentId, SearchId, Borland.Vcl.TLocaleOptions.loUserLocale); else if (CurrentLength > SearchLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentId, Borland.Delphi.Units.System.StringOfChar(' ', CurrentLength - SearchLength) + SearchId, Borland.Vcl.TLocaleOptions.loUserLocale); else Result = Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', SearchLength - CurrentLength) + CurrentId, SearchId, Borland.Vcl.TLocaleOptions.loUserLocale);
            break;
          }
          case TAccountingObjectSortOrder.aosoObjectName:
            Result = Borland.Vcl.Units.SysUtils.AnsiCompareStr(((IAccountingObject) CurrentItem).ObjectName, ((IAccountingObject) SearchKey).ObjectName);
            break;
          case TAccountingObjectSortOrder.aosoObjectTypeIdObjectId: {
            // Dereferences ObjectType on both objects, so every compared object must have its type
            // loaded or this throws.
            string CurrentTypeId = ((IAccountingObject) CurrentItem).ObjectType.ObjectTypeId;
            string SearchTypeId = ((IAccountingObject) SearchKey).ObjectType.ObjectTypeId;
            int CurrentTypeLength = (CurrentTypeId == null) ? 0 : CurrentTypeId.Length;
            int SearchTypeLength = (SearchTypeId == null) ? 0 : SearchTypeId.Length;
            if (CurrentTypeLength == SearchTypeLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentTypeId, SearchTypeId, Borland.Vcl.TLocaleOptions.loUserLocale); else if (CurrentTypeLength > SearchTypeLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentTypeId, Borland.Delphi.Units.System.StringOfChar(' ', CurrentTypeLength - SearchTypeLength) + SearchTypeId, Borland.Vcl.TLocaleOptions.loUserLocale); else Result = Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', SearchTypeLength - CurrentTypeLength) + CurrentTypeId, SearchTypeId, Borland.Vcl.TLocaleOptions.loUserLocale);
            // Ties on the padded type id fall back to the same padded ObjectId comparison used by
            // aosoObjectId.
            if (Result == 0) {
              string CurrentId = ((IAccountingObject) CurrentItem).ObjectId;
              string SearchId = ((IAccountingObject) SearchKey).ObjectId;
              int CurrentLength = (CurrentId == null) ? 0 : CurrentId.Length;
              int SearchLength = (SearchId == null) ? 0 : SearchId.Length;
              if (CurrentLength == SearchLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentId, SearchId, Borland.Vcl.TLocaleOptions.loUserLocale); else if (CurrentLength > SearchLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentId, Borland.Delphi.Units.System.StringOfChar(' ', CurrentLength - SearchLength) + SearchId, Borland.Vcl.TLocaleOptions.loUserLocale); else Result = Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', SearchLength - CurrentLength) + CurrentId, SearchId, Borland.Vcl.TLocaleOptions.loUserLocale);
            }
            break;
          }
          case TAccountingObjectSortOrder.aosoObjectTypeNameObjectId:
            // Type and object names use AnsiCompareStr without padding, matching the unpadded
            // ObjectTypeName and ObjectName columns in the ORDER BY.
            Result = Borland.Vcl.Units.SysUtils.AnsiCompareStr(((IAccountingObject) CurrentItem).ObjectType.ObjectTypeName, ((IAccountingObject) SearchKey).ObjectType.ObjectTypeName);
            if (Result == 0) {
              string CurrentId = ((IAccountingObject) CurrentItem).ObjectId;
              string SearchId = ((IAccountingObject) SearchKey).ObjectId;
              int CurrentLength = (CurrentId == null) ? 0 : CurrentId.Length;
              int SearchLength = (SearchId == null) ? 0 : SearchId.Length;
              if (CurrentLength == SearchLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentId, SearchId, Borland.Vcl.TLocaleOptions.loUserLocale); else if (CurrentLength > SearchLength) Result = Borland.Vcl.Units.SysUtils.CompareStr(CurrentId, Borland.Delphi.Units.System.StringOfChar(' ', CurrentLength - SearchLength) + SearchId, Borland.Vcl.TLocaleOptions.loUserLocale); else Result = Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', SearchLength - CurrentLength) + CurrentId, SearchId, Borland.Vcl.TLocaleOptions.loUserLocale);
            }
            break;
          case TAccountingObjectSortOrder.aosoObjectTypeNameObjectName:
            Result = Borland.Vcl.Units.SysUtils.AnsiCompareStr(((IAccountingObject) CurrentItem).ObjectType.ObjectTypeName, ((IAccountingObject) SearchKey).ObjectType.ObjectTypeName);
            if (Result == 0) Result = Borland.Vcl.Units.SysUtils.AnsiCompareStr(((IAccountingObject) CurrentItem).ObjectName, ((IAccountingObject) SearchKey).ObjectName);
            break;
          case TAccountingObjectSortOrder.aosoUnspecified:
          default:
            Result = 0;
            break;
        }
        // Negating after all tie-breaks reverses the secondary key as well, just as %0:s applies
        // DESC to both ORDER BY keys.
        if (FSortDirection == TSortDirection.sdDescending) {
          Result = -Result;
        }
      } else Result = 0;
      return Result;
    }
    /// <summary>
    /// The id fields start at -1 so a new query selects everything. FObjectId stays null, which is
    /// treated as empty, and FFetchAccountingObjectTypes starts false.
    /// </summary>
    public TAccountingObjectQuery() {
      FAccountingObjectUniqueId = -1;
      FAccountingObjectTypeUniqueId = -1;
      FLedgerEntryUniqueId = -1;
    }
    /// <summary>
    /// The argument must implement IGetInstance and return a TAccountingObjectQuery; otherwise the
    /// cast throws.
    /// </summary>
    public static TAccountingObjectQuery GetInstance(IAccountingObjectQuery AccountingObjectQuery) {
      return (TAccountingObjectQuery) ((IGetInstance) AccountingObjectQuery).GetInstance();
    }
    /// <summary>
    /// Free, ClassType, FieldAddress and Dispatch give TObject-style members by delegating to
    /// Borland.Delphi.TObjectHelper.
    /// </summary>
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    public Type ClassType() { return GetType(); }
    public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
