/*
 * Forces, in the listed order, the class constructors of the storage types, zip file, XML, entry
 * factory, strings, storage manager, messages and log units, then calls an empty Initialization.
 * This unit and StorageManagerUnit force each other, so whichever is touched first runs the
 * other's constructor to completion from inside its own.
 */
using CYVEVIAZipFileUnit;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace ZipStorageUnit {
	namespace Units {
		public sealed class ZipStorageUnit {
			private sealed class TypeReferences {
				private IZipWriteManager IZipWriteManager = null;
				private TZipStorage TZipStorage = null;
				private TZipReadManager TZipReadManager = null;
				private TZipWriteManager TZipWriteManager = null;
			}
			public static void Initialization() {
			}
			/// <summary>
			/// The runtime does not re-enter a class constructor already in progress on the same
			/// thread. If this unit is touched first, the StorageManagerUnit call runs that unit to
			/// its end, creating LockedFiles, and that unit's call back here returns at once.
			/// Because Initialization here is empty, nothing is skipped.
			/// </summary>
			static ZipStorageUnit() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZipStorageUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageStrings.Units.StorageStrings).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIALogUnit.Units.CYVEVIALogUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);}
				// Runs after every listed unit's constructor and does no work of its own.
				Initialization();
			}
		}
	}
}
