/*
 * Forces the static initialization of the Delphi System unit, VCL Classes,
 * CYVEVIAStorageUnitManagerComponentUnit, DelfModelManagerComponentUnit, QueryGuideManagerUnit,
 * Variants and SysUtils, in that order, then calls an empty hook; it holds no state of its own.
 */
using Borland.Delphi;
using Borland.Vcl;
using CYVEVIAStorageUnitManagerComponentUnit.Units;
using DelfModelManagerComponentUnit.Units;
using QueryGuideManagerUnit.Units;
namespace QueryGuideManagerComponentUnit.Units
{
	/// <summary>
	/// QueryGuideManagerComponentUnit
	/// </summary>
	
	public sealed class QueryGuideManagerComponentUnit
    {
        /// <summary>
        /// Each RunClassConstructor call runs that type's static constructor unless it has already
        /// run, so every listed unit is set up before InitializeComponentUnit.
        /// </summary>
        static QueryGuideManagerComponentUnit()
        {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit.Units.CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerComponentUnit.Units.DelfModelManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerUnit.Units.QueryGuideManagerUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            InitializeComponentUnit();
        }
        /// <summary>
        /// Empty hook. If it is the first member touched, the static constructor runs first and
        /// calls it, so the body runs twice: once from there and once from the direct call.
        /// </summary>
        public static void InitializeComponentUnit()
        {
        }
    }
}
