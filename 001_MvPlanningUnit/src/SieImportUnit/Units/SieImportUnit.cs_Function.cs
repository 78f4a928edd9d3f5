/*
 * Starts the static initializers of 44 units, in the listed order, the first time SieImportUnit is
 * used, then calls cvz. Three of the listed units, ClosingOfBooksImportUnit,
 * TemporarySveSieOptionDlgUnit and ServiceProviderUnit, have constructors in this document. Each
 * of them runs its own chain of initializers when reached here. Initializers that have already
 * completed are skipped.
 */
namespace SieImportUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi;
using Borland.Delphi.Units;

public sealed class SieImportUnit
{
	private static class anu
	{
		private static TSieImportType TSieImportType;
		private static TSieFileReader TSieFileReader;
	}
	/// <summary>
	/// Order matters when one unit's initializer reads state that another sets up. A call for a
	/// unit whose initializer is still running on this thread returns without waiting, so a cycle
	/// can expose statics that are not yet initialized.
	/// </summary>
	static SieImportUnit()
	{
		RunClassConstructor(typeof(SieImportUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RunClassConstructor(typeof(SieModelUnit.Units.SieModelUnit).TypeHandle);
		RunClassConstructor(typeof(SieReaderMessagesUnit.Units.SieReaderMessagesUnit).TypeHandle);
		RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
		RunClassConstructor(typeof(ISieImportControlServiceUnit.Units.ISieImportControlServiceUnit).TypeHandle);
		RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
		RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
		RunClassConstructor(typeof(SieReaderUnit.Units.SieReaderUnit).TypeHandle);
		RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
		RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
		RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
		RunClassConstructor(typeof(SieReaderTypesUnit.Units.SieReaderTypesUnit).TypeHandle);
		RunClassConstructor(typeof(SieToAccountsManagerUnit.Units.SieToAccountsManagerUnit).TypeHandle);
		RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
		// ClosingOfBooksImportUnit requests System, StorageTypes, Classes, StorageXmlIndexUnit,
		// CyveviaSystemUtils and SysUtils. All of these except CyveviaSystemUtils were already
		// requested above, so the only new entry it adds is CyveviaSystemUtils.
		RunClassConstructor(typeof(ClosingOfBooksImportUnit.Units.ClosingOfBooksImportUnit).TypeHandle);
		RunClassConstructor(typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
		RunClassConstructor(typeof(SieFileSelectionUnit.Units.SieFileSelectionUnit).TypeHandle);
		RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
		RunClassConstructor(typeof(SiChartOfAccount.Units.SiChartOfAccount).TypeHandle);
		RunClassConstructor(typeof(TemplateGuideFormUnit.Units.TemplateGuideFormUnit).TypeHandle);
		RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
		RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
		RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
		RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
		RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
		RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
		RunClassConstructor(typeof(ViewUtils.Units.ViewUtils).TypeHandle);
		// Through that unit's own constructor, this call requests Messages, Variants, Graphics,
		// Grids, StdCtrls, ComCtrls and HelpSystemUnit, none of which this list names.
		RunClassConstructor(typeof(TemporarySveSieOptionDlgUnit.Units.TemporarySveSieOptionDlgUnit).TypeHandle);
		RunClassConstructor(typeof(LogNetUnit.Units.LogNetUnit).TypeHandle);
		RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
		// ServiceProviderUnit needs System, BaseAppStorageUnit and ISieImportControlServiceUnit,
		// which are all requested earlier in this list, so TellanexTestTypesUnit is its only new
		// entry.
		RunClassConstructor(typeof(ServiceProviderUnit.Units.ServiceProviderUnit).TypeHandle);
		RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
		RunClassConstructor(typeof(SieModelJournalEntryUnit.Units.SieModelJournalEntryUnit).TypeHandle);
		RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
		// This line runs only after all 44 calls above have returned, and the body of cvz is
		// empty.
		cvz();
	}
	public static void cvz()
	{
	}
}
