/*
 * Makes sure every unit this one depends on is initialized before its own initialization runs. The
 * static constructor asks the runtime to run each listed type's class constructor in turn,
 * starting with the system and VCL units and moving through the row, account, XML and cash-flow
 * units. Only after all of them return does it call __init__, which has no body. The runtime runs
 * a class constructor at most once per application domain, so any unit already initialized
 * elsewhere is not run again.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using RowAccountUnit;
using RowAccountUnit.Units;
using AccountRowManagerXml;
using AccountRowManagerXml.Units;
using RowAttributeUnit;
using RowAttributeUnit.Units;
using AccountRowManagerTypes;
using AccountRowManagerTypes.Units;
using RowUnit;
using RowUnit.Units;
using AccountIntervalUnit;
using AccountIntervalUnit.Units;
using AccountRows;
using AccountRows.Units;
using ChartOfAccountsUnit;
using ChartOfAccountsUnit.Units;
using AccountUtils;
using AccountUtils.Units;
using RowAttributeFactoryUnit;
using RowAttributeFactoryUnit.Units;
using CustomVisualRows;
using CustomVisualRows.Units;
using RegisterApplicationErrorUnit;
using RegisterApplicationErrorUnit.Units;
using CustomDataRows;
using CustomDataRows.Units;
using CashFlowRows;
using CashFlowRows.Units;

namespace AccountRowIntervalUnit.Units {
	/// <summary>
	/// Unit AccountRowIntervalUnit
	/// </summary>
	public sealed class AccountRowIntervalUnit {
		/// <summary>
		/// Runs the first time this type is touched. The order of the calls below decides which
		/// dependency starts first, so reordering them can change what state a dependency finds
		/// when it initializes.
		/// </summary>
		static AccountRowIntervalUnit()
		{
			// This type's own class constructor is already running on this thread, so the runtime
			// returns at once instead of recursing.
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ChartOfAccountsUnit.Units.ChartOfAccountsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountUtils.Units.AccountUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RegisterApplicationErrorUnit.Units.RegisterApplicationErrorUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
			// Called last, so anything added to __init__ can rely on every dependency above having
			// finished initializing.
			__init__();
		}
		/// <summary>Unit initialization.</summary>
		public static void __init__()
		{
		}
	}
}
