/*
 * Ensures the report type, formatting, data provider, account list report, format list, report
 * generator, printer, memo text splitting, date, settings and rendable report units are
 * initialized before itself. It then calls an empty initialization step.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace GeneralLedgerReportUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class GeneralLedgerReportUnit
	{
		/// <summary>
		/// Lists the same dependencies, in the same order, as the account statement report unit,
		/// except SysUtils. The runtime runs each static constructor once, however many units
		/// request it.
		/// </summary>
		static GeneralLedgerReportUnit()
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
			RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
			// Runs after the rendable report unit, the last dependency, so any code placed in
			// Initialization can use all of them.
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
	}
}
