// 033: what the splash form names and its part lacks: whether the Delphi IDE runs (the splash stays hidden then), and
// the CreateNew constructor that its class reference calls.
using System.ComponentModel;
using Borland.Vcl;

namespace SplashFormUnit.Units
{
	public sealed partial class SplashFormUnit
	{
		public static bool DelphiIsRunning()
		{
			return System.Diagnostics.Process.GetProcessesByName("bds").Length > 0 || System.Diagnostics.Process.GetProcessesByName("delphi32").Length > 0;
		}
	}
}

namespace SplashFormUnit
{
	public partial class TSplashForm
	{
		public TSplashForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
	}
}
