/*
 * Static initialization for the unit that declares TAccountingObjectTypeForm. The static
 * constructor runs the VCL units' class constructors first, then those of the accounts manager
 * interface, messages, help system, constants and UI strings units. It finishes by calling
 * Initialize, whose body is empty.
 */
namespace AccountingObjectTypeFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountingObjectTypeFormUnit
	{
		static AccountingObjectTypeFormUnit()
		{
			// Within this static constructor, RunClassConstructor on the type itself returns at
			// once, because its initialization is already in progress.
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectTypeFormUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// AMConstantsUnit is initialized before the UI strings unit.
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Has an empty body. It runs once, after all dependency class constructors.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Holds one private field per type of this unit, each with the type's own name.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountingObjectTypeForm TAccountingObjectTypeForm;
		}
	}
}
