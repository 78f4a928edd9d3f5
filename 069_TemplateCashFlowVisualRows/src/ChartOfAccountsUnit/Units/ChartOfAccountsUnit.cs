/*
 * Initializes, on first use, the units the chart-of-accounts types depend on: VCL Classes and
 * Contnrs, the row, interval, XML, attribute and template-row units, then XmlIntf, in that order,
 * and finally calls ye, whose body is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RowUnit.Units;
using AccountRowIntervalUnit.Units;
using AccountIntervalUnit.Units;
using AccountRowManagerXml.Units;
using RowAccountUnit.Units;
using CustomDataRows.Units;
using RowAttributeUnit.Units;
using AccountRowManagerTypes.Units;
using TemplateAccountRows.Units;
namespace ChartOfAccountsUnit.Units
{
	public sealed class ChartOfAccountsUnit
	{
		static ChartOfAccountsUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ChartOfAccountsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			// TemplateAccountRows also lists this unit. If this initializer starts first, the call
			// here runs TemplateAccountRows to completion, and its call back to this class returns
			// at once because this initializer is already running on the thread; XmlIntf and ye
			// still follow afterwards.
			RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRows.Units.TemplateAccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			ChartOfAccountsUnit.ye();
		}

		public static void ye()
		{
		}

		private static class UnitTypes
		{
			private static TChartOfAccount TChartOfAccount;
			private static TChartOfAccountList TChartOfAccountList;
		}
	}
}
