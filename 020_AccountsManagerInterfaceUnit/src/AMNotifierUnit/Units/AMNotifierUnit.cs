/*
 * Gives the unit's static constructor, which makes the runtime, class-library and two other units
 * run their class constructors before Initialize is called.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace AMNotifierUnit.Units {
    public sealed class AMNotifierUnit {
        /// <summary>
        /// The order matters: the other units' static state is set up before Initialize runs, and
        /// the runtime runs each class constructor at most once, so repeated requests do nothing.
        /// </summary>
        static AMNotifierUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(AMNotifierUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Has an empty body, so extra calls change nothing.
        /// </summary>
        public static void Initialize() {
        }
        
        /// <summary>
        /// Only declares fields of types TAMNotifier and TAMNotifierElement; nothing here reads or
        /// assigns them.
        /// </summary>
        private static class UnitTypes {
            private static TAMNotifier TAMNotifier;
            private static TAMNotifierElement TAMNotifierElement;
        }
    }
}
