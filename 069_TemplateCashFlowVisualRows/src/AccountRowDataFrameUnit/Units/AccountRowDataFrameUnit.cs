/*
 * Forces the static initializers of the listed Delphi runtime, VCL and project units to run, then
 * calls this unit's Initialization, whose body is empty. The static constructor does all of the
 * work. The first access to the class triggers it, and each RunClassConstructor call runs one
 * dependency's initializer at most once, in the order written. DeclaredTypes only names the frame
 * type that this unit declares.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using AccountRows;
using CustomVisualRows;
using CustomDataRows;
using AccountRowIntervalUnit;
using RowFrameFactoryUnit;
using CSharpApplicationEventsUnit;
using ChartOfAccountsUnit;
using RowUnit;
namespace AccountRowDataFrameUnit.Units
{
	public sealed class AccountRowDataFrameUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static field typed by the frame class. It stays null unless assigned, and
			/// being nested and private keeps it out of reach of other types.
			/// </summary>
			private static TAccountRowDataFrame TAccountRowDataFrame;
		} /*static class DeclaredTypes - END*/
		/// <summary>
		/// Has an empty body. It is called last from the static constructor, so any code added here
		/// can rely on every listed unit already being initialized.
		/// </summary>
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// Runs once per application domain, on first use of this class. If any listed initializer
		/// throws, a TypeInitializationException ends the chain, and the later lines, including
		/// Initialization, do not run.
		/// </summary>
		static AccountRowDataFrameUnit()
		{
			// Names this same class. Its initializer is already in progress on this thread, so the
			// runtime returns at once instead of running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowDataFrameUnit).TypeHandle);
			// The System unit comes first, so the Delphi runtime is set up before any VCL or
			// project unit that follows it in this list.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChartOfAccountsUnit.Units.ChartOfAccountsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			// Runs after every RunClassConstructor call, so all dependencies are initialized by
			// then. A unit that was already initialized elsewhere is skipped by the runtime, not
			// run again.
			Initialization();
		}
	} // AccountRowDataFrameUnit - END
} // namespace AccountRowDataFrameUnit.Units
