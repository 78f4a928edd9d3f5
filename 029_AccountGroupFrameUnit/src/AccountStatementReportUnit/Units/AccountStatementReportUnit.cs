/*
 * Forces a fixed set of report, formatting, data-provider, printer and settings units to
 * initialize before this unit does, then runs this unit's own initialization step, which is empty.
 * The class holds no state and exposes nothing else.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AccountStatementReportUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class AccountStatementReportUnit
	{
		/// <summary>
		/// The runtime calls this once, before the class is first used. Each RunClassConstructor
		/// call runs that type's static constructor if it has not yet run, so every listed unit is
		/// ready, in this order, before Initialization.
		/// </summary>
		static AccountStatementReportUnit()
		{
			// Dependencies
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountListReportDataProviderItemUnit.Units.AccountListReportDataProviderItemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountListReportAddressUnit.Units.AccountListReportAddressUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen.Units.NaNorteRen).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
			// Runs last, so any code later placed in Initialization can rely on every dependency
			// above already being initialized.
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
	}
}
