/*
 * Places the fields unit in the load order. Its static constructor forces the class constructors
 * of eleven other units, including DelfExceptionsUnit, DelfEncodedUnit, DelfResourceStringsUnit
 * and DelfAttributesUnit, and then runs an empty Initialization hook.
 */
using DelfAddressUnit.Units;
using DelfTypesUnit.Units;
using DelfConstantUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfInterfaceUnit.Units;
using DelfExceptionsUnit.Units;
namespace DelfFieldsUnit
{
	namespace Units
	{
		public sealed class DelfFieldsUnit 
		{
			static DelfFieldsUnit() 
			{
				// The self call does nothing while this constructor runs. The remaining calls run
				// each dependency's constructor at most once per application domain, so units
				// already initialised return at once.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFieldsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExceptionsUnit.Units.DelfExceptionsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfResourceStringsUnit.Units.DelfResourceStringsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
				// If any forced constructor throws, the runtime wraps the exception in
				// TypeInitializationException. This type then stays unusable for the rest of the
				// application domain.
				Initialization();
			}
			
			// at end of unit Initialization
			public static void Initialization()
			{
			}
			
		}
	}
}
