/*
 * Initializes, on first use, the units the template account rows depend on, in the listed order:
 * row and chart-of-accounts units, data rows, XML, interval, attribute and type units, the custom
 * template rows, SysUtils, messages and strings. It then calls yd, whose body is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RowUnit.Units;
using ChartOfAccountsUnit.Units;
using CustomDataRows.Units;
using AccountRowManagerXml.Units;
using AccountRowIntervalUnit.Units;
using AccountIntervalUnit.Units;
using RowAttributeUnit.Units;
using AccountRowManagerTypes.Units;
using CustomTemplateRows.Units;
using CYVEVIAMessagesUnit.Units;
using AccountRowManagerStrings.Units;
namespace TemplateAccountRows.Units
{
	public sealed class TemplateAccountRows
	{
		static TemplateAccountRows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			// ChartOfAccountsUnit lists this unit in turn. Starting here, its initializer calls
			// back to this class, and that call returns immediately because this initializer is
			// already running on the thread. ChartOfAccountsUnit therefore finishes while the
			// units below it, such as CustomTemplateRows and AccountRowManagerStrings, may not
			// have been initialized yet.
			RuntimeHelpers.RunClassConstructor(typeof(ChartOfAccountsUnit.Units.ChartOfAccountsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			TemplateAccountRows.yd();
		}

		public static void yd()
		{
		}

		/// <summary>
		/// Private and static, so the typed fields below are reachable only from inside this class.
		/// </summary>
		private static class UnitTypes
		{
			private static TTemplateDataRow TTemplateDataRow;
			private static TCOAIntervalInfoList TCOAIntervalInfoList;
			private static TTemplateDataRowManager TTemplateDataRowManager;
		}
	}
}
