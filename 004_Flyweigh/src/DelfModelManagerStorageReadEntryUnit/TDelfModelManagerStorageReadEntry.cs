/*
 * Supplies a storage read entry's package id, root id, version and XML flag from a model manager.
 * Each getter casts aInfo to PelviZo.TMEPStorageUnit and calls GetMgr. GetMgr asks that unit's
 * InsertModelManager for TDelfModelManager.ak.it and casts the result.
 */
using Borland.Delphi;
using DelfStorage;
using DelfTypesUnit;
using StorageTypes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DelfModelManagerStorageReadEntryUnit
{
	[TUnitNameAttribute("DelfModelManagerStorageReadEntryUnit")]
	public partial class TDelfModelManagerStorageReadEntry : TDelfStorageReadEntry
	{
		/// <summary>
		/// Runs on every getter call, so InsertModelManager is called once for each value read; a
		/// result that is not a TDelfModelManager throws InvalidCastException.
		/// </summary>
		internal DelfModelManagerUnit.TDelfModelManager GetMgr([In] PelviZo.TMEPStorageUnit StorageUnit)
		{
			return (DelfModelManagerUnit.TDelfModelManager)StorageUnit.InsertModelManager(DelfModelManagerUnit.TDelfModelManager.ak.it);
		}
		/// <summary>
		/// Passing anything but a PelviZo.TMEPStorageUnit as aInfo throws at the cast, here and in
		/// the three getters below.
		/// </summary>
		protected internal override string GetPackageId([In] object aInfo)
		{
			return this.GetMgr((PelviZo.TMEPStorageUnit)aInfo).PackageId;
		}
		protected internal override int GetRootId([In] object aInfo)
		{
			return this.GetMgr((PelviZo.TMEPStorageUnit)aInfo).RootId;
		}
		protected internal override string GetVersion([In] object aInfo)
		{
			return this.GetMgr((PelviZo.TMEPStorageUnit)aInfo).Settings.Version;
		}
		protected internal override bool GetSaveAsXml([In] object aInfo)
		{
			return this.GetMgr((PelviZo.TMEPStorageUnit)aInfo).Settings.SaveAsXml;
		}
		static TDelfModelManagerStorageReadEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerStorageReadEntryUnit.Units.DelfModelManagerStorageReadEntryUnit).TypeHandle);
		}
		public TDelfModelManagerStorageReadEntry([In] StorageXmlIndexUnit.IXMLEntryType aIndexNode, [In] StorageTypes.TStorageMetaData MetaData) : base(aIndexNode, MetaData)
		{
		}
	}
}
