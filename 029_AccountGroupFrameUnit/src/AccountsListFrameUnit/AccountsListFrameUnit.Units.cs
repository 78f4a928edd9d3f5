/*
 * On first access to this type, initializes the static state of a long chain of units. The chain
 * starts with the Delphi runtime, the Windows and messaging wrappers, and the VCL controls,
 * containers and dialogs. It continues with the account, interface, report, printing, formatting
 * and settings units. The list is processed strictly top to bottom, one blocking call at a time on
 * the calling thread.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace AccountsListFrameUnit
{
namespace Units
{
	public sealed class AccountsListFrameUnit
	{
		/// <summary>
		/// If any listed initializer throws, the TypeInitializationException escapes this
		/// constructor and the units below the failing line stay uninitialized. Every later use of
		/// this type then fails with the same kind of exception.
		/// </summary>
		static AccountsListFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit).TypeHandle);
			// The runtime system unit is requested first, so every later unit starts on top of its
			// static state.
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			// Project units start here. AccountsManagerInterfaceUnit comes ahead of
			// AccountsManagerUnit and AccountsManagerUIInterfaceUnit, so those two run their
			// initializers after it.
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUnit.Units.AccountsManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMAccountUnit.Units.AMAccountUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			// ImgList, Menus, Math, Printers, StrUtils and Types are requested only after some
			// project units. If an earlier initializer has already run one of them, the call here
			// returns without doing anything.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TypesToStringsUnit.Units.TypesToStringsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			// The report generator manager is initialized after RenderOptionsUnit and
			// ReportTypesUnit and before Printers. Its initializer therefore runs with those two
			// already set up.
			RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen.Units.NaNorteRen).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
			// Types is the last unit requested. Once this call returns, every unit in the list has
			// either completed its initializer or had it started earlier.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		}
	}
}
}
