/*
 * Forces the static constructors of five other types, ending with the VCL Forms unit, before this
 * class is ready. It keeps no state and does no clean-up.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using QueryOverviewFrameUnit.Units;

namespace QueryOverviewComponentUnit.Units
{
    public sealed class QueryOverviewComponentUnit
    {
        public static void nb()
        {
        }
        /// <summary>
        /// The call for this class itself returns at once. The empty nb adds nothing after the
        /// dependency calls.
        /// </summary>
        static QueryOverviewComponentUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(QueryOverviewComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(QueryOverviewFrameUnit.Units.QueryOverviewFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            nb();
        }
        private class fb
        {
            /// <summary>
            /// Typed field set to null; fb has no other members.
            /// </summary>
            private TQueryOverviewComponent TQueryOverviewComponent = null;
        }
    }
}
