/*
 * Holds the name tables and tag-kind constants shared by the Delf type system. The static
 * constructor fills the two string tables first, and only then forces the class constructors of
 * its dependencies, several of which depend back on this unit. It ends with an empty
 * Initialization hook.
 */
using System;
using DelfConstantUnit.Units;
using StorageTypes.Units;
using SortedObjectListUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SimpleObjects.Units;
using CyveviaSystemUtils.Units;
namespace DelfTypesUnit
{
	namespace Units
	{
		public sealed class DelfTypesUnit 
		{
			public const co BinTypeTagStrKind = co.TypetagString;
			/// <summary>
			/// readonly fixes only the array reference; any caller can still overwrite its
			/// elements.
			/// </summary>
			public static readonly string[] TBinTypeTagStr;
			/// <summary>
			/// Both kind constants join several flags with bitwise or. Being const, the combined
			/// value is built into callers at compile time.
			/// </summary>
			public const cp BinTypeTagIntKind = cp.TypetagInt | cp.TypetagAmount;
			public const cq BinTypeTagFloatKind = cq.TypetagDouble | cq.TypetagShare | cq.TypetagPercent | cq.TypetagCurrency;
			public static readonly string[] TMetaTagStr;
			static DelfTypesUnit() 
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit).TypeHandle);
				// The tables are filled before the dependency constructors run. A unit that
				// reaches back into DelfTypesUnit during that chain, while this constructor is
				// still running, therefore finds both arrays set instead of null. TBinTypeTagStr
				// has 16 entries.
				TBinTypeTagStr = new string[] { "Int", "EnclNo", "InstanceNo", "Amount", "Bool", "Double", "Share", "Percent", "Currency", "String", "Date", "Ssn", "Encoded", "List", "Tuple", "Enum" };
				// TMetaTagStr has 10 entries. Moving either assignment below the calls that follow
				// would expose null to any such unit.
				TMetaTagStr = new string[] { "Form", "Instance", "Page", "Group", "Endless", "Field", "Attribute", "None", "Type", "Root" };
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormattingUnit.Units.DelfFormattingUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
				Initialization();
			}

			// at end of unit Initialization
			public static void Initialization()
			{
			}
			
		}
	}
}
