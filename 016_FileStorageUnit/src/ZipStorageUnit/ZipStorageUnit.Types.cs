/*
 * Declares a zip-writing interface that takes a stream and an entry name. It also declares two
 * auto-layout structs whose fields match the arguments of IReadManager.ReadEntry and of
 * CreateEntriesWithClass, minus its out parameter.
 */
using System;

using StorageTypes;

using CYVEVIALogUnit;
using CYVEVIAMessagesUnit;

using CyveviaSystemUtils;

using CYVEVIAZipFileUnit;

using StorageEntryFactoryUnit;

using StorageXmlIndexUnit;

using Borland.Delphi;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi.Units;

namespace ZipStorageUnit {
	[TUnitName("ZipStorageUnit")]
	[Guid("899C86F7-6B5D-48F3-AA67-EE9B813D48F3")]
	public interface IZipWriteManager {
		void Zip (TStream Stream, [In] string EntryName);
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct ReadEntryFrame {
		public TStorageReadEntry aEntry;
		public Object aInfo;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct CreateEntriesFrame {
		public string EntryId;
		public Type EntryClass;
		public TObjectList NewEntries;
	}
}
