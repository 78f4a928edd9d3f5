/*
 * Static initialization for the unit that declares TAccountingObjectSettingsForm. Its static
 * constructor prepares more dependencies than the other form units. Besides the VCL grid, check
 * list and action list units, it initializes four units whose names start with Mv and the two form
 * units AccountingObjectTypeSettingsFormUnit and AccountingObjectFormUnit. Once every listed class
 * constructor has run, it calls Initialize, which is empty.
 */
namespace AccountingObjectSettingsFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountingObjectSettingsFormUnit
	{
		/// <summary>
		/// A failure in any listed class constructor surfaces as a TypeInitializationException for
		/// the type that failed. The calls after it in this list are then skipped.
		/// </summary>
		static AccountingObjectSettingsFormUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectSettingsFormUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			// The four Mv units are initialized consecutively, so each one runs after those listed
			// before it.
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// Running these two form units' class constructors here means their own dependency
			// chains have also run before this unit's Initialize.
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectTypeSettingsFormUnit.Units.AccountingObjectTypeSettingsFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectFormUnit.Units.AccountingObjectFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			// Borland.Vcl.Units.Types comes last among the dependencies.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Has an empty body. It is called exactly once, when the static constructor finishes.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Declares a private field for the single form type of this unit, named after that type.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountingObjectSettingsForm TAccountingObjectSettingsForm;
		}
	}
}
