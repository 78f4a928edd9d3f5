/*
 * Makes sure that the VCL units, the image-list unit, the custom and account visual row units, the
 * split-row and split-account-row attribute units, the row unit and the Types unit are
 * initialized, then runs an empty Initialization. Everything happens in the static constructor on
 * first use of the class. The runtime runs each dependency's initializer at most once, in the
 * listed order. DeclaredTypes lists the two types this unit declares: a selection-validation event
 * type and the choose-row frame.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using CustomVisualRows;
using AccountRowManagerTypes;
using AccountVisualRows;
using SplitAccountRowAttributeUnit;
using SplitRowAttributeUnit;
using RowUnit;
namespace ChooseRowManagerRowFrameUnit.Units
{
	public sealed class ChooseRowManagerRowFrameUnit
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static fields, one per declared type: the validation event type and the
			/// frame class. Both are null unless assigned.
			/// </summary>
			private static TValidateSelectionEvent TValidateSelectionEvent;
			private static TChooseRowManagerRowFrame TChooseRowManagerRowFrame;
		} /*static class DeclaredTypes - END*/
		public static void Initialization()
		{
		} /*Initialization()*/
		/// <summary>
		/// Runs once per application domain. An exception in any listed initializer stops the chain
		/// and is rethrown as a TypeInitializationException.
		/// </summary>
		static ChooseRowManagerRowFrameUnit()
		{
			// Self-reference. Its initialization is already in progress, so the runtime returns
			// immediately.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChooseRowManagerRowFrameUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			// The Types unit is listed last, after RowUnit, so it is the final dependency
			// initialized before Initialization runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			// Called only after every initializer above has completed.
			Initialization();
		}
	} // ChooseRowManagerRowFrameUnit - END
} // namespace ChooseRowManagerRowFrameUnit.Units
