/*
 * Initializes the Delphi System unit, the VCL form and control units, the custom data and visual
 * row units, and the row-manager strings before running an empty Initialization. The static
 * constructor runs on first use of the class. The settings frame units call this unit's
 * initializer as part of their own chains, which also sets up its three project dependencies.
 * DeclaredTypes names the round-row selection form class.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using CustomDataRows;
using CustomVisualRows;
using AccountRowManagerStrings;
namespace SelectRowManagerRoundRowFormUnit.Units
{
	public sealed class SelectRowManagerRoundRowFormUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static field of the form type. It is null by default.
			/// </summary>
			private static TSelectRowManagerRoundRowForm TSelectRowManagerRoundRowForm;
		} /*static class DeclaredTypes - END*/
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// Any caller's RunClassConstructor on this type runs this body once. Later calls return
		/// without doing anything.
		/// </summary>
		static SelectRowManagerRoundRowFormUnit()
		{
			// Already being initialized on this thread, so the runtime does not re-enter.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectRowManagerRoundRowFormUnit).TypeHandle);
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
			// These two row units are initialized here, before StdCtrls and the strings unit. A
			// later request for them from another unit returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			// Runs last, after all dependencies are in place.
			Initialization();
		}
	} // SelectRowManagerRoundRowFormUnit - END
} // namespace SelectRowManagerRoundRowFormUnit.Units
