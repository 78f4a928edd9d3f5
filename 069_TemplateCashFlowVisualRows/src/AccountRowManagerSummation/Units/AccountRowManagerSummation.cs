/*
 * Sets up the dependencies of the summation unit: the Delphi System and SysUtils units, the
 * row-manager types, and the runtime, custom, account, cash-flow visual and row units. It then
 * runs an empty Initialization. Unlike the frame units, it pulls in no VCL control or form units.
 * DeclaredTypes lists the three summation classes that this unit declares.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;
using CustomRuntimeVisualRows;
using CustomVisualRows;
using AccountRows;
using CashFlowVisualRows;
using RowUnit;
namespace AccountRowManagerSummation.Units
{
	public sealed class AccountRowManagerSummation
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// One private static field per declared summation type: income statement, balance
			/// sheet and cash flow. Each is null by default.
			/// </summary>
			private static TIncomeStatementSummation TIncomeStatementSummation;
			private static TBalanceSheetSummation TBalanceSheetSummation;
			private static TCashFlowSummation TCashFlowSummation;
		} /*static class DeclaredTypes - END*/
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// Triggered on first use. Each listed initializer runs at most once per application
		/// domain, in the order given.
		/// </summary>
		static AccountRowManagerSummation()
		{
			// The runtime treats this self-reference as already in progress and returns
			// immediately.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerSummation).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.Units.CashFlowVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			// Reached only when no initializer above has thrown.
			Initialization();
		}
	} // AccountRowManagerSummation - END
} // namespace AccountRowManagerSummation.Units
