/*
 * Prepares the unit behind the account conversion form. It first initializes the Windows and VCL
 * units, including grids and standard controls, then the model-view control, view, model and
 * endless control units. After those come the account conversion list, accounts manager, messages,
 * strings, report, help and data provider units. Its initialization step is empty, so the class
 * contributes only this ordering.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ConvertAccountsFormUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class ConvertAccountsFormUnit
	{
		/// <summary>
		/// Each call below runs that type's static constructor at most once. A unit already
		/// initialized elsewhere is skipped, so the sequence guarantees readiness rather than
		/// reinitialization.
		/// </summary>
		static ConvertAccountsFormUnit()
		{
			// Dependencies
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
			// The model-view units are initialized after the VCL control and standard control
			// units, but before the grid unit.
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			// This unit's static constructor also initializes the accounts manager interface
			// units, so those are ready before the explicit calls below reach them.
			RuntimeHelpers.RunClassConstructor(typeof(ConvertAccountListUnit.Units.ConvertAccountListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit.Units.DataProviderUnit).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
	}
}
