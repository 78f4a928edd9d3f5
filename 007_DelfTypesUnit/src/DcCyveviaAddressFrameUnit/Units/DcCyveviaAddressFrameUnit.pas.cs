/*
 * Forces a fixed set of runtime, VCL and application units to finish their class constructors
 * before this frame unit counts as initialized. The type holds no data. Its only work is the
 * static constructor, which calls RuntimeHelpers.RunClassConstructor for each dependency in turn.
 * Each call runs a target's constructor at most once per application domain. A unit already
 * initialized is skipped, and a unit whose constructor is in progress on the same thread returns
 * at once.
 */
namespace DcCyveviaAddressFrameUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DcCyveviaAddressFrameUnit
    {
        /// <summary>
        /// NorvaTor, whose namespace holds the address manager type, is listed before DcNorteRen at
        /// the end. DcJalreRix also initializes NorvaTor itself before it registers its factory.
        /// </summary>
        static DcCyveviaAddressFrameUnit()
        {
            // This type's own constructor is already running here, so this call returns
            // immediately and has no effect.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcCyveviaAddressFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppEvnts).TypeHandle);
            // Side effect: DcNorteRen's constructor runs DcJalreRix's
            // constructor, which registers the DC address factory. Loading this frame unit
            // therefore also registers that factory.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcNorteRen.Units.DcNorteRen).TypeHandle);
        }
    }
}
