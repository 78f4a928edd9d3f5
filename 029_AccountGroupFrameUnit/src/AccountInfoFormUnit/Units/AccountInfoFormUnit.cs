/*
 * Static initialization for the unit that declares TAccountInfoForm. The static constructor runs
 * the class constructors of the VCL units and of the account type combo box, the accounts manager
 * interfaces, the messages unit and the UI strings unit, in the order listed. It then calls
 * Initialize, which does nothing.
 */
namespace AccountInfoFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountInfoFormUnit
	{
		/// <summary>
		/// The order of these calls sets the order in which the dependencies' static constructors
		/// first run. Reordering them changes when each dependency's static state becomes
		/// available.
		/// </summary>
		static AccountInfoFormUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountInfoFormUnit).TypeHandle);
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
			// The project units come after the VCL units, so each of them starts with the
			// framework's class constructors already run.
			RuntimeHelpers.RunClassConstructor(typeof(AccountTypeComboBoxUnit.Units.AccountTypeComboBoxUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Has an empty body. It is invoked from the static constructor once every dependency is
		/// ready.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// One private field per type in this unit, named the same as its type.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountInfoForm TAccountInfoForm;
		}
	}
}
