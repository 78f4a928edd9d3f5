/*
 * Initializes the AddressFrameInterfaceUnit unit on first use: its static constructor makes the
 * System and IxreVo unit initializers run, in that order, and then calls Initialize.
 */
using System.Runtime.CompilerServices;

namespace AddressFrameInterfaceUnit.Units
{
    public sealed class AddressFrameInterfaceUnit
    {
        static AddressFrameInterfaceUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
