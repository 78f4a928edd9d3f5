/*
 * Initialises the partial-read unit for Delf data. It forces, in the listed order, the class
 * constructors of the system, storage, type, address, forms and attribute units, and then runs an
 * empty Initialization hook. DelfStorage is among them, so loading this unit also sets
 * TDelfStorageReadEntry.StopEvalDuringRead to false if DelfStorage had not been initialised yet.
 */
using StorageManagerUnit.Units;
using DelfStorage.Units;
using StorageTypes.Units;
using DelfInterfaceUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;
using DelfConstantUnit.Units;
using DelfAttributesUnit.Units;
using DelfTypesUnit.Units;
using DelfAddressUnit.Units;
using DelfFormsUnit.Units;
namespace ReadPartialDelfDataUnit.Units
{
	public sealed class ReadPartialDelfDataUnit 
	{
		static ReadPartialDelfDataUnit() 
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReadPartialDelfDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			// DelfStorage's own constructor already forces StorageXmlIndexUnit, DelfAddressUnit,
			// DelfFormsUnit and DelfAttributesUnit. Each runs at most once, so the later calls
			// here for those units return at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfStorage.Units.DelfStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
			// This runs once per application domain as part of the constructor. A direct call runs
			// the empty hook again with no effect.
			Initialization();
		}
		
		// at end of unit Initialization
		public static void Initialization()
		{
		}
		
	}
}
