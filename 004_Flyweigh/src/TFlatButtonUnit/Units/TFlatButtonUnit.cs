/*
 * Keeps process-wide state for flat buttons: the button under the mouse, a shared singleton
 * object, a timer and a counter. The static constructor clears these fields, forces the needed VCL
 * units and FlatUtilitys to initialise, and registers Finalization as a finalize handler. It then
 * calls nu, which creates the singleton. Finalization frees the singleton when the runtime runs
 * its finalize handlers.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
namespace TFlatButtonUnit.Units;

public sealed class TFlatButtonUnit
{
	/// <summary>
	/// Shared by every flat button, so only one button at a time can be recorded as under the
	/// mouse.
	/// </summary>
	public static TFlatButton MouseInControl;

	internal static TFlatButtonSingleton FlatButtonSingleton;

	internal static TTimer MouseTimer;

	internal static int ControlCounter;

	static TFlatButtonUnit()
	{
		RuntimeHelpers.RunClassConstructor(typeof(TFlatButtonUnit).TypeHandle);
		// The fields are cleared before the dependent units initialise, and nu sets the singleton
		// at the very end.
		MouseInControl = null;
		FlatButtonSingleton = null;
		MouseTimer = null;
		ControlCounter = 0;
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(FlatUtilitys.Units.FlatUtilitys).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
		// Finalization is registered here, so the singleton that nu creates below has a matching
		// cleanup.
		Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
		nu();
	}

	/// <summary>
	/// Frees the singleton and clears the field. A second call finds null and does nothing.
	/// </summary>
	public static void Finalization()
	{
		if (FlatButtonSingleton != null)
		{
			FlatButtonSingleton.Free();
			FlatButtonSingleton = null;
		}
	}

	/// <summary>
	/// Creates the singleton without checking the field, so calling it again replaces the existing
	/// object without freeing it.
	/// </summary>
	public static void nu()
	{
		FlatButtonSingleton = new TFlatButtonSingleton();
	}
}
