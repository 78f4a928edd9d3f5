/*
 * Declares the resource-string key for the printer abort dialog. When the type is first touched,
 * it runs the static initializers of the runtime, VCL and DelfModelManagerStrings units before its
 * own initialization section.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AbortDlg.Units
{
	/// <summary>
	/// Unit AbortDlg
	/// </summary>
	public sealed class AbortDlg
	{
		/// <summary>
		/// Delphi resource string AbortDlg.Printing_PrinterAbortDlg
		/// </summary>
		[TResourceKeyString()]
		public const String Printing_PrinterAbortDlg = "AbortDlg:Printing_PrinterAbortDlg";
		
		
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static AbortDlg()
		{
			// This type's own initializer is already running on this thread, so
			// RunClassConstructor returns at once here. The units listed after it are each
			// initialized, in this order, before initialization_section runs.
			RuntimeHelpers.RunClassConstructor(typeof(AbortDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerStrings.Units.DelfModelManagerStrings).TypeHandle);
			// initialization_section is empty, so the constructor's only effect is to force those
			// dependencies to initialize first.
			initialization_section();
		}

		public static void initialization_section()
		{
		}
		
		private static class TDataStatics
		{
			 private static TPrinterAbortDialog TPrinterAbortDialog;

		}
	}
}
