using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace NjFormActionUnit.Units
{
    /// <summary>Component to dynamically enable and disable Actions associated with display modes of the Form.</summary>
    /// <summary>Written to avoid using OnShow method, which was locking layout of Form.  Uses RTTI capability</summary>
    /// <summary>to discover Actions on a Form.  Classifies Actions by Tag value.  WMForm pops these messages</summary>
    /// <summary>when Form is Shown, Hidden, VisibleChanged.  CM messages for Shown and Hidden do not occur reliably.</summary>
    public sealed class NjFormActionUnit
    {
        public static void Initialization()
        {
        }

        private static class TypeReferences
        {
            private static TNjOnShowForm TNjOnShowForm;
            private static TNjFormAction TNjFormAction;
        }

        /// <summary>
        /// Starts Classes and ActnList first, because the component works with the Actions of the
        /// form it sits on.
        /// </summary>
        static NjFormActionUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            Initialization();
        }
    }

}
