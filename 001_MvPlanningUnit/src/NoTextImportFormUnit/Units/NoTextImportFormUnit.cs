/*
 * Sets up two lookup tables and then initializes the many VCL, storage, audit and financial-year
 * units it depends on, in the listed order. The tables are parallel arrays of 13 entries, read by
 * the same index. The first three entries are not amounts and have no year. The remaining ten are
 * amounts whose year index runs from 0 to 9. Both arrays are filled before any dependency
 * initializer runs, and EnterModule is called last.
 */
using System;

namespace NoTextImportFormUnit.Units
{
	public sealed class NoTextImportFormUnit
	{
		/// <summary>
		/// Gives one private static field to each of the five types listed here: the column kind,
		/// column, menu item, form and exception.
		/// </summary>
		private static class TypeReferences
		{
			private static TImportColumnKind TImportColumnKind;
			private static TImportColumn TImportColumn;
			private static TImportColumnMenuItem TImportColumnMenuItem;
			private static TNoTextImportForm TNoTextImportForm;
			private static ETextImportException ETextImportException;
		}

		/// <summary>
		/// True for an entry that holds an amount: indexes 3 to 12 are true and 0 to 2 are false.
		/// Readonly fixes the array reference, which only the static constructor sets.
		/// </summary>
		internal static readonly bool[] ImportColumnIsAmount;
		/// <summary>
		/// Year offset for the entry at the same index, or -1 where ImportColumnIsAmount is false.
		/// For amount entries it equals the index minus 3: index 3 maps to 0, index 7 to 4, and
		/// index 12 to 9.
		/// </summary>
		internal static readonly int[] ImportColumnYearIndex;

		static NoTextImportFormUnit()
		{
			// The two arrays must stay the same length and aligned. Adding an entry means adding
			// it to both at the same position; otherwise a lookup by index pairs an amount flag
			// with the wrong year, or runs past the end of the shorter array.
			ImportColumnIsAmount = new bool[]{false, false, false, true, true, true, true, true, true, true, true, true, true};
			ImportColumnYearIndex = new int[]{-1, -1, -1, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9};
			// Dependencies are initialized in this order, each at most once, and a unit already
			// initialized is skipped. A failure in any of them aborts this unit's initialization
			// with a TypeInitializationException.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProgressDialog.Units.ProgressDialog).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SeparatedStringList.Units.SeparatedStringList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateFinancialYearFormUnit.Units.UpdateFinancialYearFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PreserveBKJournalInfoUnit.Units.PreserveBKJournalInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMBalanceUnit.Units.AMBalanceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
// Runs only after every dependency above has been initialized.
EnterModule();
		}

		/// <summary>
		/// Empty; calling it from outside forces this unit's static constructor, and with it the
		/// table setup and the dependency chain, to run first.
		/// </summary>
		public static void EnterModule()
		{
		}
	}
}
