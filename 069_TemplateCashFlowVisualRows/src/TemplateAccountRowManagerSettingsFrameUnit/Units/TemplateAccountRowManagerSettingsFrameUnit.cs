/*
 * Runs the initializers for the VCL units, the row-manager tree frame, string and type units, the
 * custom visual and data row units and the round-row form unit, then calls an empty
 * Initialization. The static constructor runs once, on first use. The runtime initializes each
 * listed type at most once, in the order written. DeclaredTypes names the template settings frame
 * class.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTreeFrameUnit;
using CustomVisualRows;
using CSharpApplicationEventsUnit;
using AccountRowManagerStrings;
using AccountRowManagerTypes;
using SelectRowManagerRoundRowFormUnit;
using CustomDataRows;
namespace TemplateAccountRowManagerSettingsFrameUnit.Units
{
	public sealed class TemplateAccountRowManagerSettingsFrameUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static field typed by the template settings frame class. Its value is null.
			/// </summary>
			private static TTemplateAccountRowManagerSettingsFrame TTemplateAccountRowManagerSettingsFrame;
		} /*static class DeclaredTypes - END*/
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// A failing dependency initializer ends this constructor with a
		/// TypeInitializationException, and Initialization is not called.
		/// </summary>
		static TemplateAccountRowManagerSettingsFrameUnit()
		{
			// Names this class itself. Its initializer is already running, so the call is a no-op.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRowManagerSettingsFrameUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTreeFrameUnit.Units.AccountRowManagerTreeFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			// Given by full namespace with no matching using directive, so the type is resolved
			// without one.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			// CustomDataRows has already been initialized on the line before, so when the
			// round-row form unit's initializer asks for it again, the runtime returns without
			// rerunning it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectRowManagerRoundRowFormUnit.Units.SelectRowManagerRoundRowFormUnit).TypeHandle);
			// Called once all the dependencies above have finished initializing.
			Initialization();
		}
	} // TemplateAccountRowManagerSettingsFrameUnit - END
} // namespace TemplateAccountRowManagerSettingsFrameUnit.Units
