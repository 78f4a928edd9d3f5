/*
 * Runs fourteen units' static initializers before this dialog unit is used, then calls cvx. The
 * list covers the Borland VCL units through Grids, StdCtrls and ComCtrls, followed by
 * HelpSystemUnit. SieImportUnit's constructor requests this class, so when it is reached that way,
 * any of these units already initialized there are skipped.
 */
namespace TemporarySveSieOptionDlgUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi;
using Borland.Delphi.Units;

public sealed class TemporarySveSieOptionDlgUnit
{
	private static class ans
	{
		private static TTmpSieOptionsForm TTmpSieOptionsForm;
	}
	static TemporarySveSieOptionDlgUnit()
	{
		// This call returns immediately, because this class's own initializer is the one already
		// running.
		RunClassConstructor(typeof(TemporarySveSieOptionDlgUnit).TypeHandle);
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
		RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
		RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
		cvx();
	}
	public static void cvx()
	{
	}
}
