/*
 * Runs the static initializers of the VCL units, the row-manager tree frame, string, type and
 * round-row form units and others before calling its own empty Initialization. Only the static
 * constructor carries logic. It fires on first use of the class and walks the list in order, and
 * the runtime runs each dependency's initializer at most once. DeclaredTypes holds one private
 * field typed by the settings frame class.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using CustomVisualRows;
using AccountRowManagerTreeFrameUnit;
using CSharpApplicationEventsUnit;
using AccountRowManagerStrings;
using AccountRowManagerTypes;
using SelectRowManagerRoundRowFormUnit;
using CustomDataRows;
namespace AccountRowManagerSettingsFrameUnit.Units
{
	public sealed class AccountRowManagerSettingsFrameUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static field of the settings frame type. It is null by default, and no code
			/// in this unit assigns it.
			/// </summary>
			private static TAccountRowManagerSettingsFrame TAccountRowManagerSettingsFrame;
		} /*static class DeclaredTypes - END*/
		/// <summary>
		/// Has no body. It is called from the static constructor only after all dependencies have
		/// been initialized.
		/// </summary>
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// If one dependency's initializer throws, the exception surfaces as a
		/// TypeInitializationException, and the remaining calls and Initialization are not reached.
		/// </summary>
		static AccountRowManagerSettingsFrameUnit()
		{
			// This class's own initializer is already running on this thread, so this call returns
			// without re-entering it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerSettingsFrameUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTreeFrameUnit.Units.AccountRowManagerTreeFrameUnit).TypeHandle);
			// Written with full namespace names, and no using directive covers this unit, so the
			// type can be resolved without one.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LabeledLine.Units.LabeledLine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			// The round-row form unit's own initializer also runs CustomDataRows, CustomVisualRows
			// and AccountRowManagerStrings. When the next line asks for CustomDataRows, the
			// runtime finds it already done and returns.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectRowManagerRoundRowFormUnit.Units.SelectRowManagerRoundRowFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			// Called last, so Initialization runs only after the whole chain above has finished
			// without throwing.
			Initialization();
		}
	} // AccountRowManagerSettingsFrameUnit - END
} // namespace AccountRowManagerSettingsFrameUnit.Units
