/*
 * Static initialization for the unit that declares TAccountingObjectForm. Its static constructor
 * runs the class constructors of the VCL units, the accounts manager interface, the messages, help
 * system and UI strings units, and then calls an empty Initialize.
 */
namespace AccountingObjectFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountingObjectFormUnit
	{
		static AccountingObjectFormUnit()
		{
			// Calling RunClassConstructor on this type while its own static constructor is already
			// running returns without running it again.
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectFormUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			// The help system unit is initialized before the UI strings unit, matching the order
			// listed here.
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Has an empty body. It runs after every listed class constructor has completed.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Names each type of this unit through a private field of that same name.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountingObjectForm TAccountingObjectForm;
		}
	}
}
