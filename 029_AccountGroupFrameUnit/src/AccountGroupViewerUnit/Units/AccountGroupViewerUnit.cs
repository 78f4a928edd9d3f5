/*
 * Static initialization for the unit that declares TAccountGroupViewer. Its static constructor
 * runs the class constructors of the units it builds on, including AccountGroupFrameUnit, then
 * calls an empty Initialize.
 */
namespace AccountGroupViewerUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountGroupViewerUnit
	{
		/// <summary>
		/// AccountGroupFrameUnit is initialized here before this unit's Initialize. Its column
		/// widths and sort fields are therefore set up by the time this code runs.
		/// </summary>
		static AccountGroupViewerUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountGroupViewerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Has an empty body. It runs once, after all the listed class constructors.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Holds one private field per type in this unit, named after the type.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountGroupViewer TAccountGroupViewer;
		}
	}
}
