/*
 * Initializes the LoopIteratorStackUnit unit on first use by making the System, Classes,
 * loop-iterator-interface and SysUtils unit initializers run in that order, then calling
 * Initialize.
 */
using System.Runtime.CompilerServices;

namespace LoopIteratorStackUnit.Units
{
    public sealed class LoopIteratorStackUnit
    {
        static LoopIteratorStackUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorStackUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
