/*
 * Runs the static initializers of thirteen units before this class can be used, then calls cvv.
 * Most of these are the Borland VCL runtime and form libraries. The runtime initializes each type
 * at most once, so a unit that another class already set up costs only a check here.
 */
namespace ImportFileDlgUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi;
using Borland.Delphi.Units;

public sealed class ImportFileDlgUnit
{
	private static class anq
	{
		private static TImportFrom TImportFrom;
		private static TImportFromDlgForm TImportFromDlgForm;
	}
	static ImportFileDlgUnit()
	{
		// This is a self-reference, so it returns immediately: this class's initializer is the one
		// already running on this thread.
		RunClassConstructor(typeof(ImportFileDlgUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		// This unit is requested last, after every VCL unit above it has been requested.
		RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
		cvv();
	}
	public static void cvv()
	{
	}
}
