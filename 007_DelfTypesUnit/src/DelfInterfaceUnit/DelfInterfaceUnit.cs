/*
 * Defines the mode codes used across the interface layer and manages the lifetime of the shared
 * TDelfInterface instance. The static constructor forces its dependencies, registers Finalization
 * with the System unit, and then runs Initialization, which clears TDelfInterface.FDelfInterface
 * and both custom path strings. Finalization frees whatever instance FDelfInterface holds at that
 * point. FormInstanceObjectListCompare orders form instance objects by form id, then by instance
 * number.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace DelfInterfaceUnit
{
	namespace Units 
	{
		public sealed class DelfInterfaceUnit 
		{
			/// <summary>
			/// Zero and 123 to 126 all fit in a byte.
			/// </summary>
			public const byte emDelfJava = 0;
			public const byte emDelfDotNetCom = 123;
			public const byte emDelfTestAndVerifyDotNetCom = 124;
			public const byte emDelfNetCppCli = 125;
			public const byte emDelfNetDirect = 126;
			/// <summary>
			/// 1000 is outside a byte's 0 to 255 range, so emLog is declared ushort, unlike the
			/// codes above.
			/// </summary>
			public const ushort emLog = 1000;
			static DelfInterfaceUnit() 
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEngineNetJniInterfaceUnit.Units.DelfEngineNetJniInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEngineInterfaceUnit.Units.DelfEngineInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEngineNetDirectInterfaceUnit.Units.DelfEngineNetDirectInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExceptionsUnit.Units.DelfExceptionsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfResourceStringsUnit.Units.DelfResourceStringsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExternalFunctionUnit.Units.DelfExternalFunctionUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
				// Finalization is wrapped in a _FinalizeHandler and passed to
				// __na72c6c8fc57917a5275fac75. This registration happens before Initialization
				// runs.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				Initialization();
			}
			
			/// <summary>
			/// Both items must be non-null TFormInstanceObject instances. Any other type throws
			/// InvalidCastException at the cast, and null throws when FormId is read.
			/// </summary>
			internal static int FormInstanceObjectListCompare(object Item1, object Item2) 
			{
				int Result;
				TFormInstanceObject FormInstanceObject1;
				TFormInstanceObject FormInstanceObject2;
				FormInstanceObject1 = (TFormInstanceObject) Item1;
				FormInstanceObject2 = (TFormInstanceObject) Item2;
				// CompareText ignores letter case, so form ids that differ only in case compare
				// equal and fall through to the instance tie-break.
				Result = Borland.Vcl.Units.SysUtils.CompareText(FormInstanceObject1.FormId, FormInstanceObject2.FormId);
				// Only the sign of the difference matters: instances 3 and 5 give -2, so the
				// object with instance 3 sorts first.
				if (Result == 0) Result = FormInstanceObject1.DelfAddress.BinPath.Instance - FormInstanceObject2.DelfAddress.BinPath.Instance;
				return Result;
			}
			
			public static void Finalization()
			{
				// FreeAndNil takes an object by reference, so the field is copied into a local of
				// that type, freed through it, and copied back.
				object o1 = TDelfInterface.FDelfInterface;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref o1);
				// FreeAndNil leaves the local nil, so the as cast stores null in the field.
				TDelfInterface.FDelfInterface = o1 as TDelfInterface;
			}
			
			// at end of unit Initialization
			public static void Initialization()
			{
				// The paths are reset to empty strings rather than left null.
				TDelfInterface.FDelfInterface = null;
				TDelfInterface.CustomJrePath = "";
				TDelfInterface.CustomArchivePath = "";
			}
			
		}
	}
}
