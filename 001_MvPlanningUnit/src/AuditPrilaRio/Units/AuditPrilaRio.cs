/*
 * Forces static initialization of the listed unit classes in a fixed order, then calls Init
 * through TAuditAkRegManager, so that call runs only after those units are set up.
 */
#region

using System.Runtime.CompilerServices;

#endregion

namespace AuditPrilaRio.Units
{
    public sealed class AuditPrilaRio
    {
        static AuditPrilaRio()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrilaRio).TypeHandle);
            // RunClassConstructor runs a type's static constructor only if it has not run yet.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrilaRio.Units.PrilaRio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DorviLio.Units.DorviLio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            // Runs after all the listed units.
            InitializeManager();
        }

        /// <summary>
        /// Public, so callers can also invoke it outside the static constructor.
        /// </summary>
        public static void InitializeManager() => TAuditAkRegManager.wb.ccz.Init();
    }
}
