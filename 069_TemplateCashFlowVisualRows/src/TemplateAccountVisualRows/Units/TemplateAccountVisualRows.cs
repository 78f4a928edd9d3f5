/*
 * Registers a frame entry with the row frame factory when the class is first used, and supplies a
 * Finalization routine that unregisters the same entry. The static constructor first initializes
 * the row, template, frame factory, visual data row frame and account visual row units. It then
 * wraps Finalization in a delegate and hands it to the Delphi System unit, and only after that
 * calls Initialization. Initialization and Finalization must use the same two key arguments for
 * the removal to match the registration.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using CustomVisualRows;
using CustomDataRows;
using TemplateAccountRows;
using RowUnit;
using CustomTemplateVisualRows;
using CustomTemplateRows;
using RowFrameFactoryUnit;
using VisualDataRowFrameUnit;
using AccountVisualRows;
namespace TemplateAccountVisualRows.Units
{
	public sealed class TemplateAccountVisualRows
	{
		private static class DeclaredTypes
		{
			/// <summary>
			/// Private static fields typed by the template visual data row class and the template
			/// visual row manager class. Both are null by default.
			/// </summary>
			private static TTemplateVisualDataRow TTemplateVisualDataRow;
			private static TTemplateVisualRowManager TTemplateVisualRowManager;
		} /*static class DeclaredTypes - END*/
		public static void Finalization()
		{
			// Passes the same first two arguments as the RegisterFrame call in Initialization, so
			// it targets the entry that call adds.
			RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateVisualDataRow.gu.vd);
		} /*Finalization()*/
		public static void Initialization()
		{
			// Registers an entry with the frame factory, using the two key values Finalization
			// also uses and a third value taken from TVisualDataRowFrame. It depends on
			// RowFrameFactoryUnit and VisualDataRowFrameUnit being initialized, which the static
			// constructor guarantees before calling it.
			RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateVisualDataRow.gu.vd, VisualDataRowFrameUnit.TVisualDataRowFrame.fi.tr);
		} /*Initialization()*/
		/// <summary>
		/// Runs once, on first use. If a listed initializer throws, the finalize handler is never
		/// created and no frame is registered.
		/// </summary>
		static TemplateAccountVisualRows()
		{
			// The type is already initializing on this thread, so this call returns immediately.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRows.Units.TemplateAccountRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateVisualRows.Units.CustomTemplateVisualRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// These two units must be initialized before Initialization uses TRowFrameFactory and
			// TVisualDataRowFrame.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VisualDataRowFrameUnit.Units.VisualDataRowFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			// Wraps Finalization in the Delphi runtime's _FinalizeHandler delegate type.
			Borland.Delphi._FinalizeHandler finalizeHandler = new Borland.Delphi._FinalizeHandler(Finalization);
			// Hands the delegate to the System unit before any registration is made. If
			// Initialization then throws, the handler has already been passed on.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(finalizeHandler);
			// Makes the registration last, after every dependency is initialized and the matching
			// Finalization has been handed over.
			Initialization();
		}
	} // TemplateAccountVisualRows - END
} // namespace TemplateAccountVisualRows.Units
