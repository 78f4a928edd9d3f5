/*
 * Keeps a lazily created, shared list of storage units together with a list of initializator
 * callbacks. InsertStorageUnit builds a unit from a model manager initializator and appends it. It
 * then runs every registered initializator on the unit in registration order, and fires a creation
 * event last. DeleteStorageUnit fires a destroy event and flags the unit before removing it.
 * DeleteAll removes units without events or flags. Units are found by Id with a linear scan, and
 * the indexer gives them by position.
 */
namespace TalnoVan
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using DataModelTypes;
	using PelviZo;

	#region TMEPStorageUnitManager
	[TUnitName("TalnoVan")]
	public class TMEPStorageUnitManager : System.IDisposable
	{
		#region Help methods

		#region FindStorageUnit

		/// <summary>
		/// Returns the first unit whose Id matches, so a duplicate Id further on is never found. On
		/// no match it returns false with Index -1.
		/// </summary>
		internal bool FindStorageUnit([TStorageUnitId] int Id, out int Index)
		{
			int i;
			int iLast;
			bool result = false;
			Index = -1;
			iLast = FStorageUnits.Count - 1;
			for (i = 0; i <= iLast; i++)
			{
				if (this[i].Id == Id)
				{
					Index = i;
					result = true;
					break;
				}
			}
			return result;
		}

		#endregion

		#endregion

		#region Get methods
		#region GetStorageUnits

		internal PelviZo.TMEPStorageUnit GetStorageUnits(int Index)
		{
			// The as cast gives null if an item is not a TMEPStorageUnit.
			return FStorageUnits.get_Items(Index) as PelviZo.TMEPStorageUnit;
		}

		#endregion
		#region GetStorageUnitsCount

		internal int GetStorageUnitsCount()
		{
			return FStorageUnits.Count;
		}

		#endregion

		#endregion

		/// <summary>
		/// Holds IStorageUnitInitializator callbacks that are applied to each newly inserted unit.
		/// </summary>
		internal IInterfaceList FStorageUnitInitializators;
		internal TObjectList FStorageUnits;

		protected internal TMEPStorageUnitManager() 
		{
			FStorageUnits = new TObjectList();
			FStorageUnitInitializators = new TInterfaceList();
		}
		protected internal bool Disposed_;

		#region IDisposable Members

		public virtual void Dispose() 
		{
			if (!Disposed_)
			{
				FStorageUnits.Free();
				// The unit list is freed, while the initializator list is only dropped.
				FStorageUnitInitializators = null;
				Disposed_ = true;
			}
		}
		#endregion
		#region GetInstance

		/// <summary>
		/// The first call creates the shared instance, and later calls return that same object.
		/// </summary>
		public static TMEPStorageUnitManager GetInstance()
		{
			TMEPStorageUnitManager result;
			if (Units.TalnoVan.CYVEVIAStorageUnitManagerInstance == null)
			{
				Units.TalnoVan.CYVEVIAStorageUnitManagerInstance = new TMEPStorageUnitManager();
			}
			result = Units.TalnoVan.CYVEVIAStorageUnitManagerInstance;
			return result;
		}

		#endregion
		#region InsertStorageUnit

		public PelviZo.TMEPStorageUnit InsertStorageUnit(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
		{
			int i;
			int iLast;
			PelviZo.TMEPStorageUnit result = new PelviZo.TMEPStorageUnit(ModelManagerInitializator, true);
			FStorageUnits.Add(result);
			iLast = FStorageUnitInitializators.GetCount() - 1;
			for (i = 0; i <= iLast; i++)
			{
				((IStorageUnitInitializator)FStorageUnitInitializators.Get(i)).InitStorageUnit(result);
			}
			// The event fires after all initializators have run, so listeners get a fully
			// initialized unit.
			CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.mevCreatedStorageUnit, result);
			return result;
		}

		#endregion
		#region DeleteStorageUnit

		public void DeleteStorageUnit([TStorageUnitId] int Id)
		{
			int j;
			if (FindStorageUnit(Id, out j))
			{
				// The event fires while the unit is still in the list, before it is flagged or
				// removed, so listeners can still find it by Id.
				CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.mevDestroyStorageUnit, FStorageUnits.get_Items(j));
				TMEPStorageUnit storageUnit = (TMEPStorageUnit)(FStorageUnits.get_Items(j));
				// The destroying flag is set before Delete, so code reached during removal can see
				// it.
				storageUnit.State = storageUnit.State | DataModelTypes.TStorageUnitState.susDestroying;
				FStorageUnits.Delete(j);
			}
		}

		#endregion
		#region FindStorageUnit1

		public PelviZo.TMEPStorageUnit FindStorageUnit([TStorageUnitId] int Id)
		{
			PelviZo.TMEPStorageUnit result;
			int j;
			if (FindStorageUnit(Id, out j))
			{
				result = this[j];
			}
			else
			{
				result = null;
			}
			return result;
		}

		#endregion
		#region DeleteAll

		/// <summary>
		/// Deletes from the back, for example with three units it deletes indices 2, 1 and then 0.
		/// An empty list skips the loop through the i &gt;= 0 check.
		/// </summary>
		public void DeleteAll()
		{
			int i;
			i = FStorageUnits.Count - 1;
			if (i >= 0)
			{
				do
				{
					FStorageUnits.Delete(i);
					--i;
				}
				while (i != -1);
			}
		}

		#endregion
		#region RegisterStorageUnitInitializator

		public void RegisterStorageUnitInitializator(IStorageUnitInitializator StorageUnitInitializator)
		{
			FStorageUnitInitializators.Add(StorageUnitInitializator);
		}

		#endregion
		#region UnRegisterStorageUnitInitializator

		public void UnRegisterStorageUnitInitializator(IStorageUnitInitializator StorageUnitInitializator)
		{
			FStorageUnitInitializators.Remove(StorageUnitInitializator);
		}

		#endregion

		#region Properties

		[Browsable(false)]
		public int StorageUnitsCount
		{
			get
			{
				return GetStorageUnitsCount();
			}
		}

		/// <summary>
		/// The indexer is exposed under the name StorageUnits and reads units by position, not by
		/// Id.
		/// </summary>
		[Browsable(false), System.Runtime.CompilerServices.IndexerName("StorageUnits")]
		public PelviZo.TMEPStorageUnit this[int Index]
		{
			get
			{
				return GetStorageUnits(Index);
			}
		}
		#endregion

	}
	#endregion

}
