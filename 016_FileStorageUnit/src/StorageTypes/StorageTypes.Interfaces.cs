/*
 * Declares the contracts for reading and writing a storage archive. A read manager exposes status,
 * metadata and indexed entries. Write entries give streams and index nodes to a write manager.
 * Metadata and notification interfaces cover the steps before and after reads and writes.
 */
using System;

using Borland.Delphi;
using System.Runtime.InteropServices;

using Borland.Vcl;
using StorageXmlIndexUnit;

namespace StorageTypes {
	[TUnitName("StorageTypes")]
	[Guid("FFE361C4-E0ED-4362-A2F5-B09774E3F168")]
	public interface IMetaDataUtils {
		void Validate (TStorageMetaData MetaData, bool Reading);
		void PreRead (IReadManager aReadManager, Object aInfo);
		void PostRead (IReadManager aReadManager, Object aInfo, bool ReadingOk);
		void KeepOldValues (TStorageMetaData OldMetaData, TStorageMetaData NewMetaData);
	}
	[TUnitName("StorageTypes")]
	[Guid("486F4EE0-922E-400A-96CE-039E7F9DFE2F")]
	public interface IReadManager {
		TArchiveStatus GetArchiveStatus ();
		TStorageMetaData GetMetaData ();
		int GetEntriesCount ();
		TStorageReadEntry GetEntry (int Index);
		void ReadEntry (TStorageReadEntry aEntry, Object aInfo);
		/// <summary>
		/// Reads by position in the entry list rather than by entry object.
		/// </summary>
		void ReadEntry (int aIndex, Object aInfo);
		/// <summary>
		/// Besides filling NewEntries, the method returns the index document through the out
		/// parameter, which C# requires to be assigned on any normal return.
		/// </summary>
		void CreateEntriesWithClass (string EntryId, Type EntryClass, TObjectList NewEntries, out IXMLFileType aIndexDocument);
		void Close ();
	}
	[TUnitName("StorageTypes")]
	[Guid("03DB2210-0EFC-4F6A-BAD5-7E22CD2B95D9")]
	public interface IStorageWriteEntry {
		string GetEntryType ();
		string GetDescription ();
		bool OkToWrite ();
		TStream WriteFirst (TWriteSettings aSettings);
		TStream WriteNext (TWriteSettings aSettings);
		void WriteToIndex (IXMLNode aNode, TWriteSettings aSettings);
		void WriteChildren (IWriteManager aWriteManager, [In] IXMLEntryType aParentEntry, TWriteSettings aSettings);
	}
	[TUnitName("StorageTypes")]
	[Guid("98B2A91E-079F-4863-A9CB-2E571C40EA15")]
	public interface IStorageWriter {
		void Write (IWriteManager aWriteManager, [In, DefaultParameterValue(null)] IXMLEntryType aParentEntry);
	}
	[TUnitName("StorageTypes")]
	[Guid("2407DBC2-C6B9-4571-AE27-E530365BACDC")]
	public interface IWriteManager {
		void AddEntry (IStorageWriteEntry aEntry, [In, DefaultParameterValue(null)] IXMLEntryType aParentEntry);
		void DoneWrite ();
		TStorageMetaData GetMetaData ();
		TWriteSettings GetSettings ();
	}
	[TUnitName("StorageTypes")]
	[Guid("87976371-626D-496F-BC42-FF1562C9EA30")]
	public interface IWriteNotification {
		void PreWrite (IWriteManager aWriteManager);
		void PostWrite (IWriteManager aWriteManager);
	}
	[TUnitName("StorageTypes")]
	public enum TArchiveStatus: byte {
		asOk, asUnknownError, asWrongFormat, asWriteDenied, asLocked, asReadOnly, asDontExist,
		/// <summary>
		/// Aliases share numbers: asLoadError is 1 like asUnknownError, and asEmpty is 6 like
		/// asDontExist. So [1, 6) covers asUnknownError through asReadOnly. A switch cannot list
		/// both names of one value, and ToString on a shared value may give either name.
		/// </summary>
		asLoadError = asUnknownError, asEmpty = asDontExist, // 001 (TAuditApp: the load errors lie in [asLoadError, asEmpty))
		asReadOk = asOk, asReadCompressed = 7, asReadWrite = 8 // the readable states the SIE import names
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct NameValuePair {
		public string Value;
		public string Name;
	}
}
