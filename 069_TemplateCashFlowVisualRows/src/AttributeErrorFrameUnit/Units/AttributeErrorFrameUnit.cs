/*
 * Runs, in a fixed order, the initializers of the VCL units (including the check-list unit), the
 * row attribute, row account and drag object units, the main account list and sorted object list
 * units, and the row-manager string and type units. It then calls an empty Initialization. The
 * static constructor is the only active code, and it runs on the first use of the class. The
 * runtime initializes each listed type at most once. DeclaredTypes names the attribute error frame
 * class.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using RowAttributeUnit;
using CustomVisualRows;
using RowAccountUnit;
using AccountRowManagerDragObjectUnit;
using MainAccountListUnit;
using AccountRows;
using AccountRowManagerStrings;
using SortedObjectListUnit;
using AccountRowManagerTypes;
namespace AttributeErrorFrameUnit.Units
{
	public sealed class AttributeErrorFrameUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static field typed by the attribute error frame class. It holds null because
			/// nothing here assigns it.
			/// </summary>
			private static TAttributeErrorFrame TAttributeErrorFrame;
		} /*static class DeclaredTypes - END*/
		/// <summary>
		/// Empty. Because it runs last, any setup placed here may depend on every unit listed in
		/// the static constructor.
		/// </summary>
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// A failure in any listed initializer raises a TypeInitializationException from this
		/// constructor and skips the remaining lines.
		/// </summary>
		static AttributeErrorFrameUnit()
		{
			// Refers to this class itself. The runtime sees its initialization already under way
			// on this thread and does not repeat it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttributeErrorFrameUnit).TypeHandle);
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
			// The check-list unit appears only in this file's chain among the units shown here. It
			// is initialized after StdCtrls and before the project units.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerDragObjectUnit.Units.AccountRowManagerDragObjectUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit.Units.MainAccountListUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			// Calls for units that another unit's initializer has already run, such as
			// CustomVisualRows, return without doing anything again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			// Runs after all the dependencies above are initialized.
			Initialization();
		}
	} // AttributeErrorFrameUnit - END
} // namespace AttributeErrorFrameUnit.Units
