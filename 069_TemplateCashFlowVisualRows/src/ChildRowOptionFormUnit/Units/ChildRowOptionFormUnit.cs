/*
 * Forces the Borland runtime and the VCL form units (System, Windows, Messages, SysUtils,
 * Variants, Classes, Graphics, Controls, Forms, Dialogs, StdCtrls) to run their static
 * constructors, then calls an empty Initialization hook; the type holds no state of its own.
 */
namespace ChildRowOptionFormUnit.Units
{


	public sealed class ChildRowOptionFormUnit
	{
		/// <summary>
		/// Empty, so the static constructor's only effect is the dependency chain; setup added here
		/// would run after every listed type has been initialized.
		/// </summary>
		public static void Initialization()
		{
		}

		static ChildRowOptionFormUnit()
		{
			// This type's own static constructor is already running on this thread, so the runtime
			// returns at once without re-entering it.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChildRowOptionFormUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			ChildRowOptionFormUnit.Initialization();
		}

	}
}
