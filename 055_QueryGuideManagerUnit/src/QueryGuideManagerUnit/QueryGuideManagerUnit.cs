/*
 * Keeps a tree of query guide items, one storage unit item per storage unit, in step with storage
 * unit and Delf form changes, and tells registered observers about each change. Storage unit added
 * and deleted events arrive through EventReceived and change FChildItems directly. Form create and
 * delete commands from NotifyApp are only pushed onto the Delf interface stack, while
 * DelfFormCreated and DelfFormDeleted update the matching storage unit item. Lookups go depth
 * first through each item's children and share a found flag, passed by ref, that stops further
 * descent once a match is seen. Which storage unit is active is always read from
 * StorageUnitManagerComponent, so that component must be set before any active-item query.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace QueryGuideManagerUnit
{
	/*
	 * Unit QueryGuideManagerUnit
	 */
	using CYVEVIAEventUnit;
	using TorvaVio;
	using CYVEVIAModelUnit;
	using TalnoVan;
	using CYVEVIAStorageUnitManagerComponentUnit;
	using PelviZo;
	using DelfAddressUnit;
	using DelfFormsUnit;
	using IxroRex;
	using DelfInterfaceUnit;
	using DelfModelManagerUnit;
	using DelfModelManagerComponentUnit;
	using DelfTypesUnit;
	using ContentManagerUnit;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Borland.Vcl;

	[TUnitName("QueryGuideManagerUnit")]
	public partial class TQueryGuideManager : IMEPEventListener, INotifyApp
		, IDisposable
	{
		#region Declarations
		/// <summary>
		/// Synchronized on an instance method locks the manager instance, so this getter and setter
		/// are serialized with the other synchronized members.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetCaseParent get_OnGetCaseParent()
		{
			return FOnGetCaseParent;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetCaseParent(TOnGetCaseParent Value)
		{
			FOnGetCaseParent = Value;
		}

		[Browsable(false)]
		public event TOnGetCaseParent OnGetCaseParent
		{
			// Only one handler is held: adding a handler replaces whatever handler was there
			// before.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetCaseParent(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the handler only when the given delegate equals the stored one;
				// any other delegate is ignored.
				if (FOnGetCaseParent == value)
				{
					set_OnGetCaseParent(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetAdditionalFormName get_OnGetAdditionalFormName()
		{
			return fOnGetAdditionalFormName;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetAdditionalFormName(TOnGetAdditionalFormName Value)
		{
			fOnGetAdditionalFormName = Value;
		}

		[Browsable(false)]
		public event TOnGetAdditionalFormName OnGetAdditionalFormName
		{
			// As with OnGetCaseParent, adding replaces the single stored handler instead of
			// combining handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetAdditionalFormName(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (fOnGetAdditionalFormName == value)
				{
					set_OnGetAdditionalFormName(null);
				}
			}
		}

		[Browsable(false)]
		public bool DisableDelf
		{
			get
			{
				return fDisableDelf;
			}
			set
			{
				// The value is copied onto each storage unit item's Disabled flag when a Delf form
				// is created for it, so a change affects only forms created later.
				fDisableDelf = value;
			}
		}

		[Browsable(false)]
		public TQueryGuideStorageUnitItem this[int Index]
		{
			get
			{
				// GetItem casts with as, so an entry that is not a storage unit item comes back as
				// null.
				return GetItem(Index);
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
		public bool HasActiveQueryGuide
		{
			get
			{
				// True whenever any storage unit item exists, even if none of them matches the
				// current storage unit.
				return GetHasActiveQueryGuide();
			}
		}

		[Browsable(false)]
		public string ActiveQueryGuideCode
		{
			get
			{
				return GetActiveQueryGuideCode();
			}
		}

		[Browsable(false)]
		public TMEPStorageUnitManagerComponent StorageUnitManagerComponent
		{
			get
			{
				return FStorageUnitManagerComponent;
			}
			set
			{
				FStorageUnitManagerComponent = value;
			}
		}

		[Browsable(false)]
		public TDelfModelManagerComponent DelfModelManagerComponent
		{
			get
			{
				return FDelfModelManagerComponent;
			}
			set
			{
				FDelfModelManagerComponent = value;
			}
		}
		#endregion
		#region TQueryGuideManager
		/// <summary>
		/// Singleton :)
		/// <seealso cref="GetInstance"/>
		/// </summary>
		internal static TQueryGuideManager Instance;

		/// <summary>
		/// Top-level list of TQueryGuideStorageUnitItem entries, in the order they were added or
		/// built.
		/// </summary>
		internal Borland.Vcl.TObjectList FChildItems;

		/// <summary>
		/// Connection to the storage component
		/// </summary>
		internal TMEPStorageUnitManagerComponent FStorageUnitManagerComponent;

		/// <summary>
		/// The list of objects waiting to be notified about model manager or delf
		/// model changes
		/// </summary>
		internal Borland.Vcl.TObjectList FObservers;

		/// <summary>
		/// connection to Delf component
		/// </summary>
		internal TDelfModelManagerComponent FDelfModelManagerComponent;

		/// <summary>
		/// Indicates if the delfform for a storageunititem is visible
		/// </summary>
		internal bool fDisableDelf;

		internal TOnGetCaseParent FOnGetCaseParent;

		internal TOnGetAdditionalFormName fOnGetAdditionalFormName;

		protected internal bool Disposed_;
		#endregion
		#region Methods

		/// <summary>
		/// Find the item associated with the indicated storageunit
		/// </summary>
		/// <param name="StorageUnit"></param>
		/// <returns></returns>
		internal TQueryGuideStorageUnitItem FindStorageUnitItem(TMEPStorageUnit StorageUnit)
		{
			// Linear search by reference equality of the storage unit; returns null when no item
			// wraps the given unit.
			TQueryGuideStorageUnitItem result = null;
			int I = 0;
			while (I <= FChildItems.Count - 1)
			{
				if (object.Equals(this[I].FStorageUnit, StorageUnit))
				{
					result = this[I];
					break;
				}
				I++;
			}
			return result;
		}

		internal void StorageUnitAdded(TMEPStorageUnit StorageUnit)
		{
			// New items are appended at the end, so the list order follows the order of added
			// events after a Build.
			TQueryGuideStorageUnitItem SUItem = new TQueryGuideStorageUnitItem(null, StorageUnit);
			FChildItems.Add(SUItem);
			UpdateObservers(TAOEventType.evStorageUnitAdded, SUItem);
		}

		internal void StorageUnitDeleted(TMEPStorageUnit StorageUnit)
		{
			// Uses Count and the indexer, so each step re-reads the live list.
			int I = 0;
			while (I <= Count - 1)
			{
				if (object.Equals(this[I].FStorageUnit, StorageUnit))
				{
					// from the active storageunit we go to the next one
					if (GetActiveStorageUnitItem() != null)
					{
						if (object.Equals(StorageUnit, GetActiveStorageUnitItem().FStorageUnit))
						{
							// When the deleted item is the active one and another exists, the
							// neighbour becomes active: deleting index 0 selects index 1, deleting
							// any other index selects index 0. With three items and index 2
							// active, item 0 is selected.
							if (Count > 1)
							{
								// Select another item
								this[I == 0 ? 1 : 0].Select();
							}
						}
					}
					// Observers are notified before Delete, so during the callback the item is
					// still in the list and still usable.
					UpdateObservers(TAOEventType.evStorageUnitDeleted, this[I]);
					FChildItems.Delete(I);
					break;
				}
				I++;
			}
		}

		internal void ModelInserted(TMEPModel Model)
		{

		}

		internal void DelfFormCreated(IDelfAddress DelfAddress)
		{
			// The model manager is found from the address root; if none is found the call does
			// nothing.
			TDelfModelManager ModelManager = TDelfModelManager.FindModelManager(DelfAddress.Root);
			if (ModelManager != null)
			{
				// The storage unit item is taken as existing here; its Disabled flag is set from
				// DisableDelf before the form is added to it.
				TQueryGuideStorageUnitItem SUItem = FindStorageUnitItem(ModelManager.StorageUnit);
				SUItem.Disabled = fDisableDelf;
				SUItem.DelfFormAdded(DelfAddress);
				UpdateObservers(TAOEventType.evModelAdded, SUItem);
				// check if the form created is the result of a Case
				string FormId = TDelfForms.GetFormIdFromPath(DelfAddress.BinPath.ToStringPath());
				if (TContentManager.GetInstance().IsDynamicCreate(FormId))
				{
					TQueryGuideDelfItem SelectedDelf = FindDelfItem(SUItem, DelfAddress);
					if (SelectedDelf != null)
					{
						SelectedDelf.Select();
					}
				}
			}
		}

		internal void DelfFormDeleted(IDelfAddress DelfAddress)
		{

			TDelfModelManager ModelManager = TDelfModelManager.FindModelManager(DelfAddress.Root);
			if (ModelManager != null)
			{
				TQueryGuideStorageUnitItem SUItem = FindStorageUnitItem(ModelManager.StorageUnit);
				DeleteDelfItem(SUItem, DelfAddress);
				// Observers get evNone with the storage unit item as the value, unlike creation,
				// which sends evModelAdded.
				UpdateObservers(TAOEventType.evNone, SUItem);
			}
		}

		internal TQueryGuideDelfItem FindDelfItem(TQueryGuideStorageUnitItem StorageUnitItem, IDelfAddress DelfAddress)
		{
			// Shared state for the recursive search; once found is set, FindDelfItemInternal stops
			// descending into further children.
			ItemLookupResult tmp = new ItemLookupResult();
			tmp.found = false;
			TQueryGuideDelfItem result = null;
			int I = 0;
			while (I <= StorageUnitItem.Count - 1)
			{
				if (StorageUnitItem[I] != null)
				{
					// A direct child is checked first; if it does not match, its own subtree is
					// searched before moving to the next child.
					if (StorageUnitItem[I] is TQueryGuideDelfItem && ((TQueryGuideDelfItem)StorageUnitItem[I]).Address.Equal(DelfAddress))
					{
						result = (TQueryGuideDelfItem)StorageUnitItem[I];
						tmp.found = true;
						break;
					}
					TQueryGuideItem currentItem = FindDelfItemInternal(ref tmp, StorageUnitItem[I], DelfAddress);
					if (tmp.found && currentItem != null && currentItem is TQueryGuideDelfItem)
					{
						result = (TQueryGuideDelfItem)currentItem;
						tmp.found = true;
						break;
					}
				}
				I++;
			}
			return result;
		}

		internal void DeleteDelfItem(TQueryGuideStorageUnitItem StorageUnitItem, IDelfAddress DelfAddress)
		{
			ItemSearchOutcome tmp = new ItemSearchOutcome();
			tmp.found = false;
			int I = 0;
			while (I <= StorageUnitItem.Count - 1)
			{
				// At the top level, every item is searched into, whatever its type.
				if (StorageUnitItem[I] != null)
				{
					// A direct child with the address is removed with Extract, which takes it out
					// of the list without freeing it.
					if (StorageUnitItem[I] is TQueryGuideDelfItem && ((TQueryGuideDelfItem)StorageUnitItem[I]).Address.Equal(DelfAddress))
					{
						StorageUnitItem.FChildItems.Extract((TQueryGuideDelfItem)StorageUnitItem[I]);
						tmp.found = true;
						break;
					}
					// Subtree removal also uses Extract and sets the shared found flag, after
					// which the recursion stops descending.
					DeleteDelfItemInternal(ref tmp, StorageUnitItem[I], DelfAddress);
				}
				I++;
			}
		}

		internal void UpdateObservers(TAOEventType Event, object Value)
		{
			int I = 0;
			// Each observer is called in registration order with the same event and value.
			while (I <= FObservers.Count - 1)
			{
				((TAOUpdateEventObj)FObservers.get_Items(I)).Notify(Event, Value);
				I++;
			}
		}

		internal TQueryGuideStorageUnitItem GetItem(int Index)
		{
			return FChildItems.get_Items(Index) as TQueryGuideStorageUnitItem;
		}

		internal int GetCount()
		{
			return FChildItems.Count;
		}

		internal bool GetHasActiveQueryGuide()
		{
			// Counts only storage unit items; the active unit is not checked here.
			return FChildItems.Count > 0;
		}

		internal string GetActiveQueryGuideCode()
		{
			TQueryGuideStorageUnitItem StorageUnitItem;
			string result = "";
			// Returns an empty string when there are no items or when no item matches the current
			// storage unit.
			if (HasActiveQueryGuide)
			{
				StorageUnitItem = GetActiveStorageUnitItem();
				if (StorageUnitItem != null)
				{
					result = StorageUnitItem.DocumentCode;
				}
			}
			return result;
		}

		internal TQueryGuideManager()
		{
			// force QueryGuide to be compiled
			fDisableDelf = false;
			// Called before the lists are made and the listeners are registered.
			TDelfQueryGuide.InitDelfQueryGuide();
			// This list owns its wrapper objects, so freeing it in Dispose also frees every
			// TAOUpdateEventObj.
			FObservers = new Borland.Vcl.TObjectList(true);
			FChildItems = new Borland.Vcl.TObjectList();
			// Three CYVEVIA events are followed. EventReceived dispatches on the same three.
			TMEPEventManager.GetInstance().AddListener(TMEPEvent.evStorageUnitManagerStorageUnitAdded, this);
			TMEPEventManager.GetInstance().AddListener(TMEPEvent.evStorageUnitManagerStorageUnitDeleted, this);
			TMEPEventManager.GetInstance().AddListener(TMEPEvent.evModelManagerModelInserted, this);
			// Registering here routes Delf form create and delete commands to NotifyApp.
			TDelfInterface.GetInstance(0).NotifyAppObserverList.Add(this);
		}

		/// <summary>
		/// Build the Query Guide List for the current QueryGuide Type
		/// </summary>
		protected internal void Build()
		{
			// Existing items are cleared first, so Build gives a full rebuild and never merges
			// with old entries.
			FChildItems.Clear();
			TQueryGuideStorageUnitItem SUItem;
			int Last = TMEPStorageUnitManager.GetInstance().StorageUnitsCount - 1;
			int I = 0;
			while (I <= Last)
			{
				// Each item is added to the list before its own Build runs, so the item is already
				// in the list while its children are built.
				SUItem = new TQueryGuideStorageUnitItem(null, TMEPStorageUnitManager.GetInstance()[I]);
				FChildItems.Add(SUItem);
				SUItem.Build();
				I++;
			}
			// One evNone notification with a null value is sent after the whole rebuild, not one
			// per storage unit.
			UpdateObservers(TAOEventType.evNone, null);
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Only the observer list is freed here; the Disposed_ flag makes a second call do
				// nothing.
				FObservers.Free();

				Disposed_ = true;
			}
		}

		public static TQueryGuideManager GetInstance()
		{
			// The instance is created on the first call and returned on every later call.
			if (Instance == null)
			{
				Instance = new TQueryGuideManager();
			}
			return Instance;
		}

		public void RegisterObserver(TAOUpdateEvent Callback)
		{
			// The callback is wrapped so it can be stored as an object in FObservers.
			FObservers.Add(new TAOUpdateEventObj(Callback));
		}

		public void SelectStorageUnit(TMEPStorageUnit StorageUnit)
		{
			// select the the storageunit which is related to this modelmanager
			if (FindStorageUnitItem(StorageUnit) != null)
			{
				// The item is looked up twice: once to test for null and once to select it.
				FindStorageUnitItem(StorageUnit).Select();
			}
		}

		public bool CreateQueryGuide(string QueryGuideCode, 
		                             TMEPStorageUnit NewStorageUnit, 
		                             [Optional, DefaultParameterValue(true)] bool Select)
		{
			bool result = false;
			try
			{
				// An empty or null code returns false without touching the storage unit; any
				// exception from inserting the model manager or model, including a null storage
				// unit or a model manager that is not a TDelfModelManager, is caught and gives
				// false.
				if (!string.IsNullOrEmpty(QueryGuideCode))
				{
					// make a modelmanager
					TDelfModelManager delfmm = NewStorageUnit.InsertModelManager(TDelfModelManager.DelfModelManagerClass.ClassObject) as TDelfModelManager;
					// insert model
					delfmm.InsertModel(QueryGuideCode, TDelfForms.NextFreeInstance("", delfmm.RootId, QueryGuideCode));
					// do not feel with the rest as this is handled on the event received
					result = true;
					// select the storageunit
					if (Select)
					{
						// Selection only happens if the storage unit item already exists in
						// FChildItems; if it does not, the call still returns true.
						TQueryGuideStorageUnitItem StorageUnitItem = FindStorageUnitItem(NewStorageUnit);
						if (StorageUnitItem != null)
						{
							StorageUnitItem.Select();
						}
					}
				}
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		public TQueryGuideStorageUnitItem GetActiveStorageUnitItem()
		{
			TQueryGuideStorageUnitItem result = null;
			int I = 0;
			while (I <= FChildItems.Count - 1)
			{
				// The current storage unit is asked for again on each pass and compared with each
				// item's unit; null is returned when none matches.
				if (object.Equals(FStorageUnitManagerComponent.GetCurrentStorageUnit(false), this[I].FStorageUnit))
				{
					result = this[I];
					break;
				}
				I++;
			}
			return result;
		}

		public void SelectQueryItem(string FormId, int Instance)
		{
			ItemMatchResult tmp = new ItemMatchResult();
			tmp.found = false;
			int I;
			// Only the active storage unit's tree is searched; with no active item nothing is
			// selected.
			TQueryGuideStorageUnitItem StorageUnitItem = GetActiveStorageUnitItem();
			if (StorageUnitItem == null)
			{
				return;
			}
			I = 0;
			while (I <= StorageUnitItem.Count - 1)
			{
				if (StorageUnitItem[I] != null)
				{
					// The form name must match exactly in ordinal comparison, with null on either
					// side treated as an empty string, and the address instance must also match.
					if (StorageUnitItem[I] is TQueryGuideDelfItem && string.CompareOrdinal(((TQueryGuideDelfItem)StorageUnitItem[I]).FFormName ?? "", FormId ?? "") == 0 && ((TQueryGuideDelfItem)StorageUnitItem[I]).Address.Instance == Instance)
					{
						((TQueryGuideDelfItem)StorageUnitItem[I]).Select();
						tmp.found = true;
						break;
					}
					// Children are searched depth first; a match found deeper is selected by the
					// caller and ends the loop.
					TQueryGuideItem currentItem = SelectQueryItemInternal(ref tmp, StorageUnitItem[I], FormId, Instance);
					if (tmp.found && currentItem != null && currentItem is TQueryGuideDelfItem)
					{
						((TQueryGuideDelfItem)currentItem).Select();
						tmp.found = true;
						break;
					}
				}
				I++;
			}
		}

		public TQueryGuideWPItem FindWpItem(int aWpId)
		{
			ItemCheckResult tmp = new ItemCheckResult();
			tmp.found = false;
			TQueryGuideWPItem result = null;
			TQueryGuideStorageUnitItem StorageUnitItem = null;
			int I;
			// Search is limited to the active storage unit; null is returned when there is none or
			// when no item has the id.
			StorageUnitItem = GetActiveStorageUnitItem();
			if (StorageUnitItem == null)
			{
				return result;
			}
			I = 0;
			while (I <= StorageUnitItem.Count - 1)
			{
				if (StorageUnitItem[I] != null)
				{
					if (StorageUnitItem[I] is TQueryGuideWPItem && ((TQueryGuideWPItem)StorageUnitItem[I]).FWpId == aWpId)
					{
						result = (TQueryGuideWPItem)StorageUnitItem[I];
						tmp.found = true;
						break;
					}
					TQueryGuideItem currentItem = FindWpItemInternal(ref tmp, StorageUnitItem[I], aWpId);
					if (tmp.found && currentItem != null && currentItem is TQueryGuideWPItem)
					{
						result = (TQueryGuideWPItem)currentItem;
						tmp.found = true;
						break;
					}
				}
				I++;
			}
			return result;
		}

		public void CompileAll()
		{
			TQueryGuideStorageUnitItem SUItem = GetActiveStorageUnitItem();
			if (SUItem != null)
			{
				// Compiles the whole active storage unit item; does nothing when no storage unit
				// is current.
				SUItem.Compile(true);
			}
		}

		public void CompileCurrent()
		{
			TQueryGuideStorageUnitItem SUItem = GetActiveStorageUnitItem();
			// Only the active sub-item is compiled, and only when both it and the active storage
			// unit item exist.
			if (SUItem != null && SUItem.ActiveSubItem != null)
			{
				SUItem.ActiveSubItem.Compile(true);
			}
		}

		public TQueryGuideStorageUnitItem GetCurrentStorageUnitItem()
		{
			// Unlike GetActiveStorageUnitItem, this uses FindStorageUnitItem directly and returns
			// null when the current unit has no item.
			return FindStorageUnitItem(StorageUnitManagerComponent.GetCurrentStorageUnit(false));
		}
		/// <summary>
		/// receives event triggered by StorageUnitManager and ModelManager
		/// </summary>
		/// <param name="Event"></param>
		/// <param name="Value"></param>
		public void EventReceived(TMEPEvent Event, object Value)
		{
			// Value is cast to the type that fits each event; any other event is ignored.
			switch (Event)
			{
				case TMEPEvent.evStorageUnitManagerStorageUnitAdded:
					StorageUnitAdded(((TMEPStorageUnit)Value));
					break;
				case TMEPEvent.evStorageUnitManagerStorageUnitDeleted:
					StorageUnitDeleted(((TMEPStorageUnit)Value));
					break;
				case TMEPEvent.evModelManagerModelInserted:
					ModelInserted((TMEPModel)Value);
					break;
				default:
					break;
			}
		}

		public void NotifyApp(TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj)
		{
			IDelfAddress Address;
			switch (Command)
			{
				case TNotifyAppCommand.nacCreateForm:
					// The address is built from the message's binary path, then pushed onto the
					// Delf interface stack together with the command and not handled here.
					Address = TDelfAddressFactory.New(BinMsgArgObj.BinPath, true);
					TDelfInterface.GetInstance(0).Stack.Push(new TAODelfStackObject(Address, TNotifyAppCommand.nacCreateForm));
					break;
				case TNotifyAppCommand.nacDeleteForm:
					Address = TDelfAddressFactory.New(BinMsgArgObj.BinPath, true);
					TDelfInterface.GetInstance(0).Stack.Push(new TAODelfStackObject(Address, TNotifyAppCommand.nacDeleteForm));
					break;
			}
		}

		/// <summary>
		/// Depth-first search: a child that matches sets result and the flag; a child that does not
		/// is searched only while nothing has been found.
		/// </summary>
		private static TQueryGuideItem FindDelfItemInternal(ref ItemLookupResult State, TQueryGuideItem QueryGuideItem, IDelfAddress DelfAddress)
		{
			TQueryGuideItem result = null;
			int I = 0;
			while (I <= QueryGuideItem.Count - 1)
			{
				// After a match, later siblings are still checked against the address but are no
				// longer searched into.
				if (QueryGuideItem.GetItem(I) is TQueryGuideDelfItem && ((TQueryGuideDelfItem)QueryGuideItem.GetItem(I)).Address.Equal(DelfAddress))
				{
					result = QueryGuideItem.GetItem(I);
					State.found = true;
				}
				else if (!State.found)
				{
					result = FindDelfItemInternal(ref State, QueryGuideItem.GetItem(I), DelfAddress);
				}
				I++;
			}
			return result;
		}

		/// <summary>
		/// Same shape as FindDelfItemInternal, matching TQueryGuideWPItem entries by FWpId.
		/// </summary>
		private static TQueryGuideItem FindWpItemInternal(ref ItemCheckResult State, TQueryGuideItem QueryGuideItem, int aWpId)
		{
			TQueryGuideItem result = null;
			int I = 0;
			while (I <= QueryGuideItem.Count - 1)
			{
				if (QueryGuideItem.GetItem(I) is TQueryGuideWPItem && ((TQueryGuideWPItem)QueryGuideItem.GetItem(I)).FWpId == aWpId)
				{
					result = QueryGuideItem.GetItem(I);
					State.found = true;
				}
				else if (!State.found)
				{
					result = FindWpItemInternal(ref State, QueryGuideItem.GetItem(I), aWpId);
				}
				I++;
			}
			return result;
		}

		private static void DeleteDelfItemInternal(ref ItemSearchOutcome State, TQueryGuideItem QueryGuideItem, IDelfAddress DelfAddress)
		{
			int I = 0;
			while (I <= QueryGuideItem.Count - 1)
			{
				// Once found is set, neither the match branch nor the recursion runs, so at most
				// one item is extracted across the whole search.
				if (!State.found && QueryGuideItem.GetItem(I) is TQueryGuideDelfItem && ((TQueryGuideDelfItem)QueryGuideItem.GetItem(I)).Address.Equal(DelfAddress))
				{
					QueryGuideItem.FChildItems.Extract(QueryGuideItem.GetItem(I));
					State.found = true;
				}
				else if (!State.found)
				{
					DeleteDelfItemInternal(ref State, QueryGuideItem.GetItem(I), DelfAddress);
				}
				I++;
			}
		}

		/// <summary>
		/// Same depth-first pattern, matching a Delf item by ordinal form name and by address
		/// instance.
		/// </summary>
		private static TQueryGuideItem SelectQueryItemInternal(ref ItemMatchResult State, TQueryGuideItem QueryGuideItem, string aFormId, int aInstance)
		{
			TQueryGuideItem result = null;
			int I = 0;
			while (I <= QueryGuideItem.Count - 1)
			{
				if (QueryGuideItem.GetItem(I) is TQueryGuideDelfItem && string.CompareOrdinal(((TQueryGuideDelfItem)QueryGuideItem.GetItem(I)).FFormName ?? "", aFormId ?? "") == 0 && ((TQueryGuideDelfItem)QueryGuideItem.GetItem(I)).Address.Instance == aInstance)
				{
					result = QueryGuideItem.GetItem(I);
					State.found = true;
				}
				else if (!State.found)
				{
					result = SelectQueryItemInternal(ref State, QueryGuideItem.GetItem(I), aFormId, aInstance);
				}
				I++;
			}
			return result;
		}
		#endregion
	}

	internal partial class TAOUpdateEventObj
	{
		/// <summary>
		/// The observer delegate that Notify calls for each update.
		/// </summary>
		internal TAOUpdateEvent FCallback;

		public TAOUpdateEventObj(TAOUpdateEvent Callback)
		{
			FCallback = Callback;
		}

		public void Notify(TAOEventType Event, object Value)
		{
			// Invoke is called directly, so a null callback given to RegisterObserver fails here,
			// inside UpdateObservers.
			FCallback.Invoke(Event, Value);
		}
	}
}
