/*
 * Brings up the units the DC data-provider item code relies on: the data-provider and
 * loop-iterator interfaces, list and stack helpers, the Delf type, address, attribute and constant
 * units, and the DC loop-iterator and factory units. The static constructor is the only behavior
 * and runs each dependency's class constructor in the listed order. The class also exposes one
 * string constant.
 */
namespace DcDataProviderItemUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DcDataProviderItemUnit
    {
        /// <summary>
        /// A const is copied into each calling assembly when that assembly is compiled, so changing
        /// this value means rebuilding every user of it.
        /// </summary>
        public const string cDcDataProviderInstance = "instance";
        /// <summary>
        /// The factory unit is already reached through DcNorteRen and is also listed
        /// again below. Each class constructor runs only once, so the later explicit calls do
        /// nothing after the first run.
        /// </summary>
        static DcDataProviderItemUnit()
        {
            // Execution is already inside this type's constructor, so the call returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcDataProviderItemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorStackUnit.Units.LoopIteratorStackUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProviderDefaultListUnit.Units.ProviderDefaultListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            // DcNorteRen's constructor itself initializes DelfAddressUnit, DelfTypesUnit,
            // DelfConstantUnit and SysUtils. Once it completes, the later calls below for those
            // units find them already run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcNorteRen.Units.DcNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcLoopIteratorUnit.Units.DcLoopIteratorUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcJalreRix.Units.DcJalreRix).TypeHandle);
            // Nothing above requests DelfInterfaceUnit directly, so it is first initialized here
            // unless another unit's constructor reached it earlier.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
        }
    }
}
