/*
 * Registers the standard external functions with the shared external-function manager when the
 * unit loads. The static constructor forces its dependencies, including DelfExternalFunctionUnit,
 * and then calls Initialization. Initialization gets the manager through
 * TDelfExternalFunctionManager.GetInstance and adds one new instance of each of eleven function
 * classes. Because registration sits on the static constructor path, it happens on first access to
 * a static member of this class, or when another unit forces its class constructor, and not
 * before.
 */
using System;
using DelfAddressUnit.Units;
using DelfFieldsUnit.Units;
using DelfFormsUnit.Units;
using DelfConstantUnit.Units;
using DelfInterfaceUnit.Units;
using DelfTypesUnit.Units;
using DelfExternalFunctionUnit.Units;
using DelfExternalFunctionUnit;
using DelfAttributesUnit.Units;
using SSNNumberUnit.Units;
using DelfEncodedUnit.Units;
using DelfFormattingUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace StandardExternalFunctionsUnit
{
	namespace Units
	{
		public sealed class StandardExternalFunctionsUnit 
		{
			/// <summary>
			/// These are const, so reading txtDebugOn or txtDebugOff copies the text into the
			/// caller. That does not run the static constructor, so it does not register the
			/// functions.
			/// </summary>
			public const string txtDebugOn = "DebugOn";
			public const string txtDebugOff = "DebugOff";
			static StandardExternalFunctionsUnit() 
			{
				// DelfExternalFunctionUnit is forced before Initialization, so the manager's unit
				// has finished its own setup by the time functions are added.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFieldsUnit.Units.DelfFieldsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExternalFunctionUnit.Units.DelfExternalFunctionUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SSNNumberUnit.Units.SSNNumberUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormattingUnit.Units.DelfFormattingUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
				Initialization();
			}
			
			/// <summary>
			/// Each call creates and adds new instances. The static constructor calls this once,
			/// but a further direct call adds all eleven again.
			/// </summary>
			public static void Initialization()
			{
				// We should register all external functions the first thing after loading the
				// library, so that later code can depend on it.
				TDelfExternalFunctionManager.GetInstance().Add(new TDebugOnExternalFunction());
				// The manager is fetched again on each line, each Add receives a distinct new
				// object, and functions are added in the order listed here.
				TDelfExternalFunctionManager.GetInstance().Add(new TMuteModeExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TSSNCheckExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TDateCheckExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TStrToIntExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TStrToFloatExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TSharesExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TIsEvalOnExternalFunction());
				TDelfExternalFunctionManager.GetInstance().Add(new TStringToSsnExternalFunction());     // Added to have function to convert String to Ssn in rules
				TDelfExternalFunctionManager.GetInstance().Add(new TConvertSsnToRuleExternalFunction());
				// When this is reached from the static constructor and any constructor or Add
				// throws, the remaining functions are not registered. The exception then surfaces
				// as TypeInitializationException, and this type stays unusable for the application
				// domain.
				TDelfExternalFunctionManager.GetInstance().Add(new TDeleteEndlessRowExternalFunction());     // Added to have function to delete a row
			}
		}
	}
}
