/*
 * Frees the view factory's shared object list at program exit. The static constructor initializes
 * dependencies and queues Finalization, and registers nothing.
 */
namespace WpViewFactoryUnit.Units {
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed partial class WpViewFactoryUnit {
	static WpViewFactoryUnit() {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpViewFactoryUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		Borland.Delphi.Units.System.AddExitProc(Finalization);
		__InitExceptVar();
	}

	public static void Finalization() {
		// FreeAndNil takes its argument by reference as object, so the field is copied into an
		// object local, which is freed and set to nil there. The nil is then written back so that
		// TWpViewFactory.FList no longer refers to the freed list.
		object list;
		list = TWpViewFactory.FList;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref list);
		TWpViewFactory.FList = (Borland.Vcl.TObjectList)list;
	}

	public static void __InitExceptVar() {
	}
}
}
