/*
 * Reads one storage entry into a storage unit. The info argument is resolved to a unit, marked as
 * reading while each child entry is read into it, and then has a state bit cleared in PostRead.
 * When the info is an initializator, ReadChildren inserts a new unit and keeps it in FReadUnit.
 * PostRead then reuses that unit instead of inserting a second one, so ReadChildren must run
 * before PostRead.
 */
namespace PelviZo
{
	using System;
	using StorageTypes;
	using StorageXmlIndexUnit;
	using Borland.Delphi;
	using Borland.Vcl;
	using DataModelTypes;
	using TalnoVan;
	using CYVEVIAEventUnit;

	#region TMEPStorageUnitReadEntry
	internal partial class TMEPStorageUnitReadEntry : TStorageReadEntry
	{
		#region Help methods

		#region GetStorageUnit

		/// <summary>
		/// Takes a unit as it is, or inserts a new unit into the shared storage unit manager when
		/// given an initializator. Null or any other type throws.
		/// </summary>
		internal PelviZo.TMEPStorageUnit GetStorageUnit(object aInfo)
		{
			PelviZo.TMEPStorageUnit result = null;
			if (aInfo != null)
			{
				if (!(aInfo is PelviZo.TMEPStorageUnit))
				{
					if (aInfo is DataModelTypes.IMEPModelManagerInitializator)
					{
						result = TalnoVan.TMEPStorageUnitManager.GetInstance().InsertStorageUnit(((DataModelTypes.IMEPModelManagerInitializator)(aInfo)));
					}
				}
				else
				{
					result = (TMEPStorageUnit)(aInfo);
				}
			}
			if (result == null)
			{
				throw new System.Exception("TMEPStorageUnitReadEntry.GetStorageUnit: aInfo is not a valid parameter.");
			}
			return result;
		}

		#endregion

		#endregion

		/// <summary>
		/// Set by ReadChildren and cleared by PostRead.
		/// </summary>
		private PelviZo.TMEPStorageUnit FReadUnit;

		public TMEPStorageUnitReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) 
			: base( aIndexNode,  MetaData)
		{
		}

		#region Override methods

		#region ReadChildren

		public override bool ReadChildren(StorageTypes.IReadManager aReadManager, object aInfo)
		{
			int i;
			int iLast;
			PelviZo.TMEPStorageUnit _aInfo = GetStorageUnit(aInfo);
			FReadUnit = _aInfo;
			// The OR adds the reading flag and keeps any flags that are already set.
			_aInfo.State = _aInfo.State | DataModelTypes.TStorageUnitState.susReading;
			bool result = true;
			iLast = ChildCount - 1;
			for (i = 0; i <= iLast; ++i)
			{
				// Each child is read with the same unit as its info, so all children fill this one
				// unit.
				aReadManager.ReadEntry(this[i], _aInfo);
			}
			return result;
		}

		#endregion
		#region PostRead

		public override void PostRead(object aInfo)
		{

			// With an initializator as aInfo the unit created in ReadChildren is reused.
			PelviZo.TMEPStorageUnit _aInfo = (aInfo is PelviZo.TMEPStorageUnit || FReadUnit == null) ? GetStorageUnit(aInfo) : FReadUnit;
			// Cleared so a later read cannot pick up a unit from an earlier pass.
			FReadUnit = null;
			// The mask clears only the lowest bit of the state byte and leaves the other flags as
			// they are.
			_aInfo.State = (DataModelTypes.TStorageUnitState)(((byte)(_aInfo.State)) & ~1);
			base.PostRead(aInfo);
		}

		#endregion

		#endregion

	}
	#endregion

}
