/*
 * Holds a list of accounting objects and finds them by unique id or by object id plus type id.
 * Items sit in FList in the order added, unless a sort is asked for. Lookups search a sorted list
 * when one has been set up and otherwise walk FList from the start. SetSortedByUniqueId builds a
 * second list, FSortedByUniqueIdList, that holds the same items in unique-id order, and Add keeps
 * it filled from then on. The query constructor fills the list either with copies of matching
 * cached objects or with rows read from the database.
 */
using System;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl.Units;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMAccountingObjectTypeUnit;
using AMConstantsUnit;
using SortedInterfaceListUnit;

namespace AMAccountingObjectUnit
{
	#region TAccountingObjectList
	/// <remarks>
	/// Declaration of class TAccountingObjectList
	/// </remarks>
	[TUnitNameAttribute("AMAccountingObjectUnit")]
	public partial class TAccountingObjectList : System.Object, IAccountingObjectList, IGetInstance, System.IDisposable
	{
		/// <summary>
		/// Stores the manager handed to the constructor.
		/// </summary>
		internal object FAccountsManager;
		/// <summary>
		/// Main store of items; its order is the order GetAccountingObject indexes by.
		/// </summary>
		internal TSortedInterfaceList FList;
		/// <summary>
		/// Second list over the same items for unique-id lookups; it stays null until
		/// SetSortedByUniqueId runs.
		/// </summary>
		internal TSortedInterfaceList FSortedByUniqueIdList;
		/// <summary>
		/// Set once FList has been ordered by object id and then type id, which lets the object-id
		/// lookup use FList.Search.
		/// </summary>
		internal bool FSortedByObjectIdAndObjectTypeUniqueId;
		/// <summary>
		/// Guards Dispose so the lists are freed only once.
		/// </summary>
		protected internal bool Disposed_;

		/// <remarks>
		/// Declaration of method TAccountingObjectList.CompareByUniqueId
		/// </remarks>
		internal int CompareByUniqueId(/* IInterface */ object CurrentItem, /* IInterface */ object SearchKey)
		{
			    // Gives a negative, zero or positive result by subtraction: ids 7 and 3 give 4,
			    // which places the current item after the key.
			    return ((IAccountingObject)CurrentItem).UniqueId - ((IAccountingObject)SearchKey).UniqueId;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.CompareByObjectIdAndObjectTypeUniqueId
		/// </remarks>
		internal int CompareByObjectIdAndObjectTypeUniqueId(/* IInterface */ object CurrentItem, /* IInterface */ object SearchKey)
		{
			    int result;
			    // Reaches the underlying objects so the comparison can read their fields directly.
			    TAccountingObject AO = TAccountingObject.GetInstance((IAccountingObject)CurrentItem);
			    TAccountingObject SearchKeyAO = TAccountingObject.GetInstance((IAccountingObject)SearchKey);
			    // Compares object ids without regard to case: "abc" and "ABC" give 0, and type ids
			    // 2 and 5 then give -3.
			    result = SysUtils.AnsiCompareText(AO.FObjectId, SearchKeyAO.FObjectId);
			    if (result == 0) {
			        result = AO.FAccountingObjectTypeUniqueId - SearchKeyAO.FAccountingObjectTypeUniqueId;
			    }
			    return result;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.GetAccountingObject
		/// </remarks>
		internal IAccountingObject GetAccountingObject(int AIndex)
		{
			    // Index order is the order items were added, or the sort order once FList has been
			    // sorted.
			    return (IAccountingObject)FList.get_Items(AIndex);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.AccountsManagerInterfaceUnit_IAccountingObjectList_GetAccountingObject
		/// </remarks>
		IAccountingObject AccountsManagerInterfaceUnit.IAccountingObjectList.GetAccountingObject(int AIndex)
		{
			// Interface callers reach the same lookup as the internal method.
			return this.GetAccountingObject(AIndex);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.GetCount
		/// </remarks>
		internal int GetCount()
		{
			    return FList.Count;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.AccountsManagerInterfaceUnit_IAccountingObjectList_GetCount
		/// </remarks>
		int AccountsManagerInterfaceUnit.IAccountingObjectList.GetCount()
		{
			return this.GetCount();
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.GetInstance
		/// </remarks>
		internal object GetInstance()
		{
			    // Returns itself so that code holding only the interface can get the class back
			    // through the static GetInstance.
			    return this;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.AMConstantsUnit_IGetInstance_GetInstance
		/// </remarks>
		object AMConstantsUnit.IGetInstance.GetInstance()
		{
			return this.GetInstance();
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.GetAccountingObjectByUniqueId
		/// </remarks>
		internal IAccountingObject GetAccountingObjectByUniqueId(int AUniqueId)
		{
			    IAccountingObject result;
			    int I;
			    IAccountingObject SearchAO;
			    int FoundIndex = 0;
			    result = null;
			    if (FSortedByUniqueIdList != null) {
			        // The key object carries only the unique id; the TUniqueIdSearch argument
			        // selects the constructor that builds such a key.
			        SearchAO = new TAccountingObject(AUniqueId, TAccountingObject.TUniqueIdSearch.Default);
			        if (FSortedByUniqueIdList.Search(SearchAO, ref FoundIndex)) {
			            // Items are read from the index list, since FoundIndex is a position in
			            // that list and not in FList.
			            result = (IAccountingObject)FSortedByUniqueIdList.get_Items(FoundIndex);
			        }
			    } else {
			        // Without the index the scan returns the first match in FList, or null if none
			        // matches.
			        for (I = 0; I <= FList.Count - 1; I++) {
			            if (GetAccountingObject(I).UniqueId == AUniqueId) {
			                result = GetAccountingObject(I);
			                break;
			            }
			        }
			    }
			    return result;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.GetAccountingObjectByObjectIdAndObjectTypeUniqueId
		/// </remarks>
		internal IAccountingObject GetAccountingObjectByObjectIdAndObjectTypeUniqueId([In] string AObjectId, int AObjectTypeUniqueId)
		{
			    IAccountingObject result;
			    int I;
			    IAccountingObject SearchAO;
			    int FoundIndex = 0;
			    result = null;
			    // The flag, and not FList.Sorted, picks the search path, because FList can be
			    // sorted by another comparer.
			    if (FSortedByObjectIdAndObjectTypeUniqueId) {
			        SearchAO = new TAccountingObject(AObjectId, AObjectTypeUniqueId, TAccountingObject.TObjectIdSearch.Default);
			        if (FList.Search(SearchAO, ref FoundIndex)) {
			            result = GetAccountingObject(FoundIndex);
			        }
			    } else {
			        for (I = 0; I <= FList.Count - 1; I++) {
			            // Uses a case-insensitive match, as the sorted comparer does, so both
			            // paths agree on which ids are equal.
			            if (SysUtils.AnsiSameText(GetAccountingObject(I).ObjectId, AObjectId) && GetAccountingObject(I).AccountingObjectTypeUniqueId == AObjectTypeUniqueId) {
			                result = GetAccountingObject(I);
			                break;
			            }
			        }
			    }
			    return result;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.Create
		/// </remarks>
		public /* constructor */ TAccountingObjectList([In] /* IInterface */ object AAccountsManager)
		{
			    FAccountsManager = AAccountsManager;
			    // Starts unsorted so that Add keeps the order in which items arrive.
			    FList = new TSortedInterfaceList();
			    FList.Sorted = false;
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.AMQueryCreate
		/// </remarks>
		public /* constructor */ TAccountingObjectList(IAccountsManager AAccountsManager, IAccountingObjectQuery Query, TAccountsDatabase DB) : this(AAccountsManager)
		{
			    OleDbDataReader DataReader;
			    TAccountingObjectQuery AcctgObjQuery;
			    int I;
			    int LastIndex;
			    IAccountingObject AccountingObjectCopy;
			    TAccountingObject AccountingObject;
			    AcctgObjQuery = TAccountingObjectQuery.GetInstance(Query);
			    // With the cache active, rows come from memory and no database command runs.
			    if (DB.Cache.Active) {
			        LastIndex = DB.Cache.AccountingObjects.Count - 1;
			        for (I = 0; I <= LastIndex; I++) {
			            if (AcctgObjQuery.Filter(DB.Cache.AccountingObjects[I])) {
			                // Adds a copy, so changes made to the list's items do not reach the
			                // cached objects.
			                AccountingObjectCopy = (IAccountingObject)TAccountingObject.GetInstance(DB.Cache.AccountingObjects[I]).CreateCopy();
			                this.Add(AccountingObjectCopy);
			            }
			        }
			        if (Query.SortOrder != TAccountingObjectSortOrder.aosoUnspecified) {
			            // The query's comparer is set only for this one sort and is cleared
			            // afterwards, so FList is not left holding it.
			            FList.Compare = new TInterfaceListSortCompare(AcctgObjQuery.SortCompare);
			            FList.Sort();
			            FList.Compare = null;
			        }
			    } else {
			        // Without the cache, the query's command text is run and each row becomes a
			        // new object.
			        DataReader = DB.InitDataReader(AcctgObjQuery.GetCommandText());
			        try {
			            while (DataReader.Read()) {
			                AccountingObject = new TAccountingObject(DB, DataReader);
			                this.Add(AccountingObject);
			                if (AcctgObjQuery.GetFetchAccountingObjectTypes()) {
			                    // When the query fetches types, the same row also holds the type
			                    // columns, and they fill in the object's type.
			                    AccountingObject.FAccountingObjectType = new TAccountingObjectType(DB, DataReader);
			                }
			            }
			        } finally {DataReader.Close(); DataReader.Dispose(); DataReader = null;}
			    }
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.Create
		/// </remarks>
		public /* constructor */ TAccountingObjectList()
		{
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.Dispose
		/// </remarks>
		public virtual void Dispose()
		{
			// A second call does nothing.
			if (!Disposed_) {
			    FList.Free();
			    FSortedByUniqueIdList.Free();
			    Disposed_ = true;
			}
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.Add
		/// </remarks>
		public /* procedure */ void Add(IAccountingObject Item)
		{
			    FList.Add(Item);
			    // Keeps the unique-id index holding the same items as FList once that index
			    // exists.
			    if (FSortedByUniqueIdList != null) {
			        FSortedByUniqueIdList.Add(Item);
			    }
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.SetSortedByUniqueId
		/// </remarks>
		public /* procedure */ void SetSortedByUniqueId()
		{
			    int I;
			    // Builds the index only once; later calls leave it as it is.
			    if (FSortedByUniqueIdList == null) {
			        FSortedByUniqueIdList = new TSortedInterfaceList();
			        FSortedByUniqueIdList.Compare = new TInterfaceListSortCompare(this.CompareByUniqueId);
			        // Items are added while the index is unsorted, and setting Sorted afterwards
			        // orders them all at once.
			        FSortedByUniqueIdList.Sorted = false;
			        for (I = 0; I <= FList.Count - 1; I++) {
			            FSortedByUniqueIdList.Add(FList.get_Items(I));
			        }
			        FSortedByUniqueIdList.Sorted = true;
			    }
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.SetSortedByObjectIdAndObjectTypeUniqueId
		/// </remarks>
		public /* procedure */ void SetSortedByObjectIdAndObjectTypeUniqueId()
		{
			    if (!FSortedByObjectIdAndObjectTypeUniqueId) {
			        // Replaces FList's comparer, so its order changes from then on.
			        FList.Compare = new TInterfaceListSortCompare(this.CompareByObjectIdAndObjectTypeUniqueId);
			        // An already sorted list must be sorted again under the new comparer; an
			        // unsorted one gets ordered when Sorted is set.
			        if (FList.Sorted) {
			            FList.Sort();
			        } else {
			            FList.Sorted = true;
			        }
			        FSortedByObjectIdAndObjectTypeUniqueId = true;
			    }
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.GetInstance
		/// </remarks>
		public static /* function */ TAccountingObjectList GetInstance(IAccountingObjectList AccountingObjectList)
		{
			    TAccountingObjectList result;
			    // The cast works only when the interface object is a TAccountingObjectList; any
			    // other object makes it throw.
			    result = (TAccountingObjectList)((IGetInstance)AccountingObjectList).GetInstance();
			    return result;
		}

		#region ported class lifecycle boilerplate
		/// <remarks>
		/// Declaration of method TAccountingObjectList.Free
		/// </remarks>
		public /* procedure */ void Free()
		{
			// This method and the ones below pass straight through to TObjectHelper with this
			// instance or the given class.
			TObjectHelper.Free(this);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.ClassType
		/// </remarks>
		public /* function */ TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.ClassName
		/// </remarks>
		public static /* function */ string ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.ClassNameIs
		/// </remarks>
		public static /* function */ bool ClassNameIs(TClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.ClassParent
		/// </remarks>
		public static /* function */ TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.ClassInfo
		/// </remarks>
		public static /* function */ System.Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.InheritsFrom
		/// </remarks>
		public static /* function */ bool InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.MethodAddress
		/// </remarks>
		public static /* function */ MemberInfo MethodAddress(TClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.MethodName
		/// </remarks>
		public static /* function */ string MethodName(TClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.FieldAddress
		/// </remarks>
		public /* function */ object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <remarks>
		/// Declaration of method TAccountingObjectList.Dispatch
		/// </remarks>
		public /* procedure */ void Dispatch(/* var */ ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion

		static TAccountingObjectList()
		{
			// Runs the unit's static constructor before this class is first used, so the unit's
			// setup has always run by then.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AMAccountingObjectUnit.Units.AMAccountingObjectUnit).TypeHandle);
		}

	}
	#endregion
}
