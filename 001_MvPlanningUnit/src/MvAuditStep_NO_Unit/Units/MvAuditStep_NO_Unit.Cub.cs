/*
 * Declares one part of a partial class with an empty static method.
 */
namespace MvAuditStep_NO_Unit.Units {

    public sealed partial class MvAuditStep_NO_Unit {

        /// <summary>
        /// Calling it does nothing and returns immediately.
        /// </summary>
        public static void cub() {
        }
    }
}
