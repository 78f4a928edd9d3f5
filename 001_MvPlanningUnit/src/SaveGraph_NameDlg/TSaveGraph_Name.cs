/*
 * Modal dialog that asks the user for a name under which to save a graph. ShowDlg creates the
 * form, clears the edit box, shows it modally and frees it in a finally block. Its return value
 * and out parameter tell the caller how the dialog closed.
 */
namespace SaveGraph_NameDlg {
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

[TUnitName("SaveGraph_NameDlg")]
public partial class TSaveGraph_Name: Borland.Vcl.TForm {
    public Borland.Vcl.TPanel Top_Panel;
    public Borland.Vcl.TPanel Button_Panel;
    public Borland.Vcl.TButton OKBtn;
    public Borland.Vcl.TButton CancelBtn;
    public Borland.Vcl.TLabel Graph_Name_Label;
    public Borland.Vcl.TEdit Graph_Name_Edit;
    
    [TMethod(4)]
    static public bool ShowDlg(TMeta Self, out string SaveName) {
        TSaveGraph_Name dialog = new TSaveGraph_Name(null);
        try {
            // The edit box is cleared before showing, so the dialog always opens empty.
            dialog.Graph_Name_Edit.Text = "";
            // Only an OK close returns true; any other modal result returns false with an empty
            // name.
            if (dialog.ShowModal() == Borland.Vcl.Units.Controls.mrOk) {
                if (!string.IsNullOrEmpty(dialog.Graph_Name_Edit.Text)) {
                    // A non-empty name is returned as typed. Callers receive it
                    // as it is.
                    SaveName = dialog.Graph_Name_Edit.Text;
                    return true;
                }
                else {
                    // Pressing OK with an empty box still returns true, so callers must check
                    // SaveName for empty text themselves.
                    SaveName = "";
                    return true;
                }
                
            }
            else {
                SaveName = "";
                return false;
            }
            
        }
        finally {
            // The form is freed on every path, including after an exception from ShowModal.
            dialog.Free();
        }
    }
    
    static TSaveGraph_Name() {
        // Forces the unit class's static constructor to run before this form class is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SaveGraph_NameDlg.Units.SaveGraph_NameDlg).TypeHandle);
    }
    
    
    public TSaveGraph_Name(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    
    [TIdentifier("CreateNew")]
    public TSaveGraph_Name(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) {
    }
}

}
