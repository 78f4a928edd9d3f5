/*
 * Forces the static constructors of the runtime, VCL and application units this code depends on to
 * run first, in the listed order, and then calls EnterModule. The class also holds two static
 * fields that other code can read or set: a dialog instance and an accounts manager.
 */
namespace ChangeAccountNoDlgUnit.Units
{
	public sealed class ChangeAccountNoDlgUnit
	{
		private static class TypeReferences
		{
			private static TChangeAccountNoDlg TChangeAccountNoDlg;
		}

		/// <summary>
		/// Starts as null; the static constructor does not assign it.
		/// </summary>
		public static TChangeAccountNoDlg ChangeAccountNoDlg;
		/// <summary>
		/// Internal, so code in the same assembly shares this one accounts manager reference; it is
		/// null until assigned.
		/// </summary>
		internal static AccountsManagerInterfaceUnit.IAccountsManager AM;

		static ChangeAccountNoDlgUnit()
		{
			// RunClassConstructor runs a type's static constructor at most once and does nothing
			// if it has already run, so each line guarantees that dependency is ready before this
			// unit finishes.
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasicFunctionsUnit.Units.BasicFunctionsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
EnterModule();
		}

		/// <summary>
		/// Does nothing itself; calling it from outside first triggers the static constructor
		/// above, so it initializes the unit on demand.
		/// </summary>
		public static void EnterModule()
		{
		}
	}
}
