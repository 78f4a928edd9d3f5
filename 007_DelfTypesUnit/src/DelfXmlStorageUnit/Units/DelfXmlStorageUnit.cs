/*
 * Sets up the XML storage unit at load time. Its static constructor forces, in the listed order,
 * the class constructors of the Borland XML document and interface units, the Delf type, constant,
 * address, attribute and forms units, and others, before calling an empty Initialization hook.
 * Nothing else is declared here, so the class serves only to set that initialisation order.
 */
using DelfConstantUnit.Units;
using StorageTypes.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;
using DelfAddressUnit.Units;
using DelfAttributesUnit.Units;
using DelfFormsUnit.Units;
using DelfInterfaceUnit.Units;
namespace DelfXmlStorageUnit.Units
{
	public sealed class DelfXmlStorageUnit 
	{
		static DelfXmlStorageUnit() 
		{
			// DelfStorage forces this unit last among its own dependencies, so this constructor
			// can run while DelfStorage's constructor is still running on the same thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfXmlStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
			// Initialization is reached only after every call above returns. An exception in any
			// of them stops it from running and leaves the type unusable.
			Initialization();
		}

		// at end of unit Initialization
		public static void Initialization()
		{
		}
		
	}
}
