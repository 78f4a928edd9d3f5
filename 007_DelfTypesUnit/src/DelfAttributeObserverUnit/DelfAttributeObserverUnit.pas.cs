/*
 * Declares the callback types an attribute observer uses for address changes and removals. It also
 * declares a unit class whose static constructor initializes the sorted-list, address, interface
 * and type units it needs.
 */
namespace DelfAttributeObserverUnit
{
    using DelfTypesUnit;

    /// <summary>
    /// A handler receives the changed address, an untyped Reference object and the TBinMsgArgObj
    /// that goes with the change.
    /// </summary>
    public delegate void TOnAddressChanged(DelfAddressUnit.IDelfAddress Address, object Reference, TBinMsgArgObj BinMsgArgObj);

    /// <summary>
    /// Same shape as TOnAddressChanged but without the TBinMsgArgObj, so removal handlers get only
    /// the address and the reference.
    /// </summary>
    public delegate void TOnAddressRemoved(DelfAddressUnit.IDelfAddress Address, object Reference);
}

namespace DelfAttributeObserverUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DelfAttributeObserverUnit
    {
        static DelfAttributeObserverUnit()
        {
            // This type's own constructor is running, so this call returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributeObserverUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        }
    }
}
