/*
 * Defines bevel shape constants as bit flags. Its static constructor forces the initializers of
 * the VCL, RTTI, control-type, constant and two further units to run before calling the empty hook
 * nx.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CompRtti.Units;
using CtlConst.Units;
using CtlType.Units;
using System;
using System.Runtime.CompilerServices;
using EvdeVel.Units;
using BelvaLin.Units;
namespace Ctlbevel.Units;

public sealed class Ctlbevel
{
	/// <summary>
	/// bvlBox is zero, so a bitwise test cannot detect it; compare with equality instead.
	/// </summary>
	public const byte bvlBox = 0;

	/// <summary>
	/// Each side flag owns one bit, so sides combine with bitwise OR. For example, left plus bottom
	/// is 1 | 8 = 9, and 9 &amp; bvlTopLine is 0, so the top is not set.
	/// </summary>
	public const byte bvlLeftLine = 1;

	public const byte bvlTopLine = 2;

	public const byte bvlRightLine = 4;

	public const byte bvlBottomLine = 8;

	/// <summary>
	/// bvlFrame holds all four side bits at once: 1 | 2 | 4 | 8 = 15.
	/// </summary>
	public const byte bvlFrame = 15;

	static Ctlbevel()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Ctlbevel).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CompRtti.Units.CompRtti).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CtlType.Units.CtlType).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CtlConst.Units.CtlConst).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(EvdeVel.Units.EvdeVel).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(BelvaLin.Units.BelvaLin).TypeHandle);
		nx();
	}

	public static void nx()
	{
	}
}
