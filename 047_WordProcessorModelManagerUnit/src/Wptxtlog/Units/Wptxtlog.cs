/*
 * Initializes the units it depends on and nothing else. Its static constructor forces the Delphi
 * system unit, the listed VCL units and WPProVar to initialize, then calls an empty
 * __InitExceptVar.
 */
namespace Wptxtlog.Units {
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed class Wptxtlog {
	/// <summary>
	/// Queues no exit procedure and registers nothing, so there is no Finalization to pair with
	/// this constructor.
	/// </summary>
	static Wptxtlog() {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Wptxtlog).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
		__InitExceptVar();
	}

	/// <summary>
	/// Empty hook called last by the static constructor. Anything added here runs once, after every
	/// listed dependency has initialized.
	/// </summary>
	public static void __InitExceptVar() {
	}
}
}
