using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;


namespace NjHistoryComboBoxUnit.Units
{
    /// <summary>6-2-04 Combo box with built-in History.  Built for TextBox.</summary>
	
    public sealed class NjHistoryComboBoxUnit
    {
        /// <summary>
        /// Adds the history combo box to the "DORDAREX" component palette page. This is only called
        /// when registering components at design time.
        /// </summary>
        public static void Register()
        {
            Borland.Vcl.Units.Classes.RegisterComponents("DORDAREX", new __na21253d601aa31a4612b438b[] {TNjHistoryComboBox.z.ci});
        }

        public static void Initialization()
        {
        }

        private static class TypeReferences
        {
            private static THistoryStoreEvent THistoryStoreEvent;
            private static TNjHistoryComboBox TNjHistoryComboBox;
        }

        /// <summary>
        /// Starts StdCtrls, Classes and Controls before this unit, because the combo box builds on
        /// them.
        /// </summary>
        static NjHistoryComboBoxUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjHistoryComboBoxUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            Initialization();
        }
    }

}
