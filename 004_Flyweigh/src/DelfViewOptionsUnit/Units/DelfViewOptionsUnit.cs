/*
 * Forces the static constructors of eight other types, in the listed order, before this class is
 * ready for use. It holds no state of its own and has no clean-up step. The nested fc class lists
 * the view-option delegate and class types in fields. The class plays its part in ordering
 * start-up, through its static constructor alone.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using QueryOverviewComponentUnit.Units;
using DelfAddressUnit.Units;
using DelfModelUnit.Units;
using MelneDex.Units;
using DelfTypesUnit.Units;
using DelfViewBridgeUnit.Units;

namespace DelfViewOptionsUnit.Units
{
    public sealed class DelfViewOptionsUnit
    {
        public static void nc()
        {
        }
        /// <summary>
        /// Runs once per process on first use; the call for this class itself returns at once,
        /// because its initialization is already under way on this thread.
        /// </summary>
        static DelfViewOptionsUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DelfViewOptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(QueryOverviewComponentUnit.Units.QueryOverviewComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfModelUnit.Units.DelfModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MelneDex.Units.MelneDex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            // DelfViewBridgeUnit's static constructor runs this class's constructor in turn. When
            // this class is touched first, that callback returns at once. The bridge unit then
            // completes its own list while this constructor is still at this line.
            RuntimeHelpers.RunClassConstructor(typeof(DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
            // The body of nc is empty, so the constructor's work ends with the dependency calls
            // above.
            nc();
        }
        /// <summary>
        /// One private field per listed type, each named after its type and set to null; it has no
        /// methods.
        /// </summary>
        private class fc
        {
            private TDelfMessageProc TDelfMessageProc = null;
            private TOkToDeleteEndlessRow TOkToDeleteEndlessRow = null;
            private TPreProcPage TPreProcPage = null;
            private TPostProcPage TPostProcPage = null;
            private TPreSelectPage TPreSelectPage = null;
            private TPostSelectPage TPostSelectPage = null;
            private TProcessField TProcessField = null;
            private TGetAllowedEnclConInputChars TGetAllowedEnclConInputChars = null;
            private TGetPageTitle TGetPageTitle = null;
            private TGetEnclosureConnectionStr TGetEnclosureConnectionStr = null;
            private TSetEnclosureConnectionStr TSetEnclosureConnectionStr = null;
            private TGetEnclosureStr TGetEnclosureStr = null;
            private TSetEnclosureStr TSetEnclosureStr = null;
            private TGetEnclosureDescription TGetEnclosureDescription = null;
            private TProcessButton TProcessButton = null;
            private TGetFormReadOnly TGetFormReadOnly = null;
            private TGetPageLocked TGetPageLocked = null;
            private TLeftButtonDoubleClicked TLeftButtonDoubleClicked = null;
            private TRightButtonClicked TRightButtonClicked = null;
            private TPreProcessModule TPreProcessModule = null;
            private TPostProcessModule TPostProcessModule = null;
            private TFieldHint TFieldHint = null;
            private TCreateFEDelfViewBridge TCreateFEDelfViewBridge = null;
            private TEndlessHeaderClicked TEndlessHeaderClicked = null;
            private TFocusField TFocusField = null;
            private TDelfViewOptions TDelfViewOptions = null;
        }
    }
}
