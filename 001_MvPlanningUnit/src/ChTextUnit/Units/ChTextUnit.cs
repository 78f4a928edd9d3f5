/*
 * Shows a modal text-editing form filled from a string list, and copies the edited rows back only
 * when the user confirms. The static constructor first forces the RTL, the VCL units from Windows
 * through StdCtrls, and HelpSystemUnit to initialize, then calls the empty dcb. ShowTextForm
 * builds, runs and frees one TGraphTextForm on each call.
 */
namespace ChTextUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReSimpleTypesUnit.Units;
    using HelpSystemUnit.Units;
    
    
    public sealed class ChTextUnit {
        
        class UnitTypes {
            
            private TGraphTextForm TGraphTextForm;
        }
        
        static ChTextUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChTextUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            dcb();
        }
        
        public static bool ShowTextForm(TStringList List) {
            // The form is created with no owner, so only the Free in the finally block releases
            // it, whether or not ShowModal throws.
            TGraphTextForm f1 = new TGraphTextForm(null);
            bool result = default;
            try {
                f1.RowsListBox.Items.Assign(List);
                // Only the OK modal result counts as true. Cancel, closing the window or any other
                // result leaves List exactly as it was passed in.
                result = f1.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (result) {
                    // Replaces List's contents with the list box rows, so the caller sees the
                    // edits through the same object it passed.
                    List.Assign(f1.RowsListBox.Items);
                }
            }
            finally {
                f1.Free();
            }
            return result;
        }
        
        public static void dcb() {
        }
    }
}
