/*
 * Static initialization for the unit that declares TAccountingObjectTypeSettingsForm. Its static
 * constructor runs the class constructors of the VCL units, the Mv units, the accounts manager
 * interface, the messages, help system, constants and UI strings units, and lastly
 * AccountingObjectTypeFormUnit. It then calls Initialize, which does nothing.
 */
namespace AccountingObjectTypeSettingsFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountingObjectTypeSettingsFormUnit
	{
		static AccountingObjectTypeSettingsFormUnit()
		{
			// The calls run strictly in the order written, and each class constructor runs only
			// once per application domain. A unit listed both here and in another unit's static
			// constructor is initialized only the first time.
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectTypeSettingsFormUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			// The Mv units are prepared as a block before the project interface units that follow.
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			// AccountingObjectTypeFormUnit is initialized last, after the constants and strings
			// units it also depends on.
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectTypeFormUnit.Units.AccountingObjectTypeFormUnit).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Has an empty body. It is called once from the static constructor, after every
		/// dependency.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// One private field per type of this unit, named identically to the type.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountingObjectTypeSettingsForm TAccountingObjectTypeSettingsForm;
		}
	}
}
