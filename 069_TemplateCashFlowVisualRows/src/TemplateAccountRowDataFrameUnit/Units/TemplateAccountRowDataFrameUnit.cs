/*
 * Prepares the template data frame's dependencies: the VCL units, the custom template visual row
 * and template row units, the account data frame unit, and the custom visual and data row units.
 * It then runs an empty Initialization. All of this runs once, in the static constructor, on first
 * use of the class. DeclaredTypes names the template account data frame class.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using CustomTemplateVisualRows;
using AccountRowDataFrameUnit;
using CustomVisualRows;
using CustomDataRows;
using CustomTemplateRows;
namespace TemplateAccountRowDataFrameUnit.Units
{
	public sealed class TemplateAccountRowDataFrameUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static field of the template data frame type. It holds null.
			/// </summary>
			private static TTemplateAccountRowDataFrame TTemplateAccountRowDataFrame;
		} /*static class DeclaredTypes - END*/
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// An exception from any listed initializer aborts this constructor with a
		/// TypeInitializationException, and the later lines do not run.
		/// </summary>
		static TemplateAccountRowDataFrameUnit()
		{
			// Self-reference, which the runtime returns from because the type is already
			// initializing.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRowDataFrameUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateVisualRows.Units.CustomTemplateVisualRows).TypeHandle);
			// The account data frame unit's initializer runs its own chain, which includes
			// CustomVisualRows and CustomDataRows. The next two calls therefore find those types
			// already initialized and return.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowDataFrameUnit.Units.AccountRowDataFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			// Runs after every listed unit is initialized.
			Initialization();
		}
	} // TemplateAccountRowDataFrameUnit - END
} // namespace TemplateAccountRowDataFrameUnit.Units
