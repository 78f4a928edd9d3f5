/*
 * Runs, on first use of the SieUtilsUnit class, the static constructors of ten listed unit classes
 * in a fixed order, and then calls an empty Initialize.
 */
namespace SieUtilsUnit.Units
{
    #region uses block
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System.Windows.Forms;
    #endregion

    public sealed class SieUtilsUnit
    {
        /// <summary>
        /// Each call finishes the named type's static initialization before the next one starts, so
        /// units listed earlier are ready for the ones listed later. The call on this class itself
        /// adds nothing, because its own constructor is already running.
        /// </summary>
        static SieUtilsUnit()
        {
            // Initialize uses
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LogNetUnit.Units.LogNetUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewInterface.Units.NavigationViewInterface).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieImportUnit.Units.SieImportUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// The body is empty; a call to it only forces the static constructor above to run if it
        /// has not run yet.
        /// </summary>
        public static void Initialize()
        {
        }
        private static class ClassReferences
        {
            private static TSieUtils TSieUtils;
        }
    }
}
