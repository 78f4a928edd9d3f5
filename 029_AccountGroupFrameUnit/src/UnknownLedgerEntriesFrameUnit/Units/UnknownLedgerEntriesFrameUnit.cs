/*
 * Holds a resource key constant and, in its static constructor, forces the VCL, data-access,
 * accounts and formatting units it depends on to initialize in the order listed before calling the
 * empty UnitInit. TypeReferences refers to TUnknownLedgerEntriesFrame through one private field.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIStrings;
using AMConstantsUnit;
using AMTaDbQueryUnit;
using DataProviderInterfaceUnit;

namespace UnknownLedgerEntriesFrameUnit.Units
{
	public sealed class UnknownLedgerEntriesFrameUnit
	{
		/// <summary>
		/// The value is a lookup key of the form "unit:identifier", not display text.
		/// TResourceKeyString marks it as such.
		/// </summary>
		[TResourceKeyString]
		public const String CalculationDescription = "UnknownLedgerEntriesFrameUnit:CalculationDescription";
		
		/// <summary>
		/// RunClassConstructor runs each listed type's static constructor if it has not run yet.
		/// This ensures the accounts, data-provider, ADODB and formatting units have their static
		/// state ready before UnitInit and before anything in this unit uses them.
		/// </summary>
		static UnknownLedgerEntriesFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UnknownLedgerEntriesFrameUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAUiUtilsUnit.Units.CYVEVIAUiUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			UnitInit();
		}
		
		/// <summary>
		/// Empty hook, called last by the static constructor once all dependencies are initialized.
		/// </summary>
		public static void UnitInit()
		{
		}
		
		/// <summary>
		/// Its single field is typed as the frame class, which links that type to this unit class.
		/// </summary>
		private sealed class TypeReferences
		{
			private TUnknownLedgerEntriesFrame TUnknownLedgerEntriesFrame;
		}
	}
}
