/*
 * Owns the shared LockedFiles list and the static defaults of TStorageManager. The static
 * constructor forces its dependencies, hands Finalization to the System unit, then calls
 * Initialization. Initialization creates the list, turns backups off, sets an empty backup path
 * and turns archive passwords on. Finalization frees the list and sets the field back to null.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace StorageManagerUnit {
	namespace Units {
		public sealed class StorageManagerUnit {
			internal static TLockedFileList LockedFiles = null;
			private sealed class TypeReferences {
				private TStorageManager TStorageManager = null;
			}
			public static void Finalization() {
				// FreeAndNil takes a ref Object, and C# only passes a variable of exactly that
				// type by reference. So the field goes through a local and is cast back, and the
				// as cast turns the cleared local into null.
				Object LTemp0;
				LTemp0 = LockedFiles;
				SysUtils.FreeAndNil(ref LTemp0);
				LockedFiles = LTemp0 as TLockedFileList;
			}
			public static void Initialization() {
				LockedFiles = new TLockedFileList();
				TStorageManager.CreateBackup = false;
				TStorageManager.BackupPath = ("");
				TStorageManager.UsePasswordInArchive = true;
			}
			static StorageManagerUnit() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit).TypeHandle);}
				// If this unit is touched first, ZipStorageUnit's class constructor runs to its
				// end from inside this one while LockedFiles is still null.
				LockedFiles = null;
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZipStorageUnit.Units.ZipStorageUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageStrings.Units.StorageStrings).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);}
				// Finalization is passed on before Initialization creates the list it will free.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
				Initialization();
			}
		}
	}
}
