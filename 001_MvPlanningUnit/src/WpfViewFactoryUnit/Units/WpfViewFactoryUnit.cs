/*
 * Initializes the dependency units and registers Finalization as an exit procedure with the
 * runtime. At exit, Finalization frees the shared list held on the factory type and clears that
 * field.
 */
namespace WpfViewFactoryUnit.Units
{
	public sealed class WpfViewFactoryUnit
	{
		private static class TypeReferences
		{
			private static TWpfViewFactory TWpfViewFactory;
		}

		static WpfViewFactoryUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
EnterModule();
		}

		public static void Finalization()
		{
			// Copied into an object local because FreeAndNil takes its argument by reference as
			// object, and a field of another type cannot be passed there directly.
			object list = TWpfViewFactory.FList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref list);
			// After FreeAndNil the local is null, so this writes null back and no reference to the
			// freed list remains.
			TWpfViewFactory.FList = list as Borland.Vcl.TObjectList;
		}

		public static void EnterModule()
		{
		}
	}
}
