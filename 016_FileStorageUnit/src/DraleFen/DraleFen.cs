/*
 * Defines the TMRUClick callback type, which carries a sender and a file name, along with default
 * and limit constants. The static constructor only forces the class constructors of the listed
 * VCL, settings, storage-type and storage-manager units, because its Initialization is empty.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace DraleFen {
	/// <summary>
	/// Handlers receive the file name as a plain string. The TFileName attribute tags the parameter
	/// but does not change the value passed.
	/// </summary>
	[TUnitName("DraleFen")]
	public delegate void TMRUClick (Object Sender, [TFileName()]string AFilename);
	namespace Units {
		public sealed class DraleFen {
			private sealed class TypeReferences {
				private TMRUMenuItem TMRUMenuItem = null;
				private TMRUClick TMRUClick = null;
			}
			/// <summary>
			/// Constant values are copied into calling code at compile time, so a changed value
			/// only reaches code that is rebuilt. DEF_MAXIMUM (5) lies within MAX_MAXIMUM (9), and
			/// both fit a byte.
			/// </summary>
			public const byte DEF_MAXIMUM = 5;
			public const byte MAX_MAXIMUM = 9;
			public const bool DEF_REMOVEONCLICK = false;
			public const bool DEF_USESUBMENU = false;
			/// <summary>
			/// Unlike the StorageStrings constants, these two strings carry no TResourceKeyString
			/// attribute, so the value itself is the text.
			/// </summary>
			public const string DEF_SUBMENUNAME = "Reopen";
			public const string cIsBureauFile = "Bureau";
			public static void Initialization() {
			}
			static DraleFen() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DraleFen).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);}
				// Runs last, after each listed unit's class constructor has been forced.
				Initialization();
			}
		}
	}
}
