/*
 * Contains no logic. Loading the type only forces the System and Controls initializers to run and
 * then calls the empty hook ny.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
namespace DragDropUnit.Units;

public sealed class DragDropUnit
{
	static DragDropUnit()
	{
		RuntimeHelpers.RunClassConstructor(typeof(DragDropUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		ny();
	}

	public static void ny()
	{
	}
}
