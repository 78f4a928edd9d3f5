/*
 * Makes TFileStorageOptionsComponent available on a component palette page through Register. The
 * static constructor forces the System, Classes, FileStorageUnit and Variants class constructors
 * before calling Initialization.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace FileStorageOptionsComponentUnit {
	namespace Units {
		public sealed class FileStorageOptionsComponentUnit {
			/// <summary>
			/// Puts the options component on the "CYVEVIA" palette page; the design-time IDE calls
			/// this.
			/// </summary>
			public static void Register () {
				// The type array holds one entry; further component types added to the same array
				// appear on the same page.
				Classes.RegisterComponents(("CYVEVIA"), new Type[]{typeof(TFileStorageOptionsComponent)});
			}
			public static void Initialization() {
			}
			static FileStorageOptionsComponentUnit() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileStorageOptionsComponentUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);}
				// Nothing else happens here, since Initialization is empty.
				Initialization();
			}
		}
	}
}
