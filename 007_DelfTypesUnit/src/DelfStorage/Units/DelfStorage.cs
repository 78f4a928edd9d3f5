/*
 * Holds the storage entry-type name for Delf data and the load-time setup of the storage layer.
 * The static constructor forces the class constructors of the storage, XML, address, forms and
 * attribute units it relies on, in the listed order, and then calls Initialization. Initialization
 * sets one shared static flag, TDelfStorageReadEntry.StopEvalDuringRead, to false, so the flag
 * starts cleared each time this unit loads into an application domain.
 */
using DelfConstantUnit.Units;
using StorageTypes.Units;
using DelfExceptionsUnit.Units;
using StorageManagerUnit.Units;
using DelfAttributesUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfAddressUnit.Units;
using DelfFormsUnit.Units;
namespace DelfStorage.Units
{
	public sealed class DelfStorage 
	{
		/// <summary>
		/// This is a compile-time constant. Code that reads it gets the text copied in at build
		/// time and does not trigger this class's static constructor.
		/// </summary>
		public const string et_DelfDataEntryType = "DC_Data";
		static DelfStorage() 
		{
			// Dependencies are forced in this order: StorageXmlIndexUnit and StorageTypes come
			// before DelfTypesUnit, and DelfXmlStorageUnit comes last. A unit whose constructor is
			// already running on this thread, as in a cycle, returns at once and may be seen only
			// partly set up.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageFileStreamUnit.Units.StorageFileStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfPackageUnit.Units.DelfPackageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfResourceStringsUnit.Units.DelfResourceStringsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfXmlStorageUnit.Units.DelfXmlStorageUnit).TypeHandle);
			Initialization();
		}

		// at end of unit Initialization
		public static void Initialization()
		{
			// The flag is static, so every TDelfStorageReadEntry shares it. It is set once per
			// application domain, unless Initialization is called again directly, which would
			// clear any value set since.
			TDelfStorageReadEntry.StopEvalDuringRead = false;
		}
	}
}
