/*
 * Brings up the Windows, VCL form and standard control units, the address frame interface unit and
 * the journal entries address units before this unit. It then runs an empty initialization step,
 * and the class declares nothing else.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace JournalEntriesAddressFrameUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class JournalEntriesAddressFrameUnit
	{
		/// <summary>
		/// Starts with the Delphi System unit, so the runtime library is initialized before any VCL
		/// unit is touched.
		/// </summary>
		static JournalEntriesAddressFrameUnit()
		{
			// Dependencies
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
			// This unit's static constructor in turn initializes the journal entries address
			// factory unit, so the factory is registered with the address manager by the time this
			// line returns.
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesAddressUnit.Units.JournalEntriesAddressUnit).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
	}
}
