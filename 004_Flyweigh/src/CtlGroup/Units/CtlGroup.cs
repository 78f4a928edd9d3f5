/*
 * Has no data or logic of its own. Its static constructor forces the initializers of the listed
 * VCL units, CtlType, CompRtti and Variants to run, then calls the empty hook nw.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CompRtti.Units;
using CtlType.Units;
using System.Runtime.CompilerServices;
namespace CtlGroup.Units;

public sealed class CtlGroup
{
	/// <summary>
	/// Dependencies are initialised in the listed order, so a unit whose initializer relies on
	/// another unit's state has to appear after it.
	/// </summary>
	static CtlGroup()
	{
		RuntimeHelpers.RunClassConstructor(typeof(CtlGroup).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CtlType.Units.CtlType).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CompRtti.Units.CompRtti).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		nw();
	}

	public static void nw()
	{
	}
}
