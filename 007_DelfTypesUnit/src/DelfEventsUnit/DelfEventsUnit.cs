/*
 * Holds nothing but a load-time hook: the static constructor forces the class constructors of the
 * units it depends on, in the listed order, and then calls Initialization, which is empty.
 * Touching any static member of DelfEventsUnit is enough to pull those units' initialisation
 * forward.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using DelfAddressUnit.Units;
using DelfTypesUnit.Units;
using DelfConstantUnit.Units;
using DelfInterfaceUnit.Units;
namespace DelfEventsUnit
{
	namespace Units
	{
		public sealed class DelfEventsUnit 
		{
			static DelfEventsUnit() 
			{
				// Each forced constructor runs at most once per application domain, so a unit
				// already set up returns at once.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEventsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
				// Initialization runs last, so every unit listed above has finished its own setup
				// before it. It is public, so a direct call runs it again.
				Initialization();
			}
			
			// at end of unit Initialization
			public static void Initialization()
			{
			}
			
		}
	}
}
