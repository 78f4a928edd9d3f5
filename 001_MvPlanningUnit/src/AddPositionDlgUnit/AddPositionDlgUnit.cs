/*
 * A modal dialog that asks for a new title. ShowDlg creates the form with no owner and shows it
 * modally. It returns the edit's text only when the user confirms with OK, and frees the form in
 * every case. Pressing Enter in the edit box does not insert a character; it runs the same handler
 * as leaving the edit.
 */
namespace AddPositionDlgUnit {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    
    [Borland.Delphi.TUnitNameAttribute("AddPositionDlgUnit")]
    public partial class TAddPositionDlg : Borland.Vcl.TForm {
        
        public Borland.Vcl.TButton OkButton;
        
        public Borland.Vcl.TButton CancelButton;
        
        public Borland.Vcl.TLabel Label2;
        
        public Borland.Vcl.TBevel ButtonSectionSeparationBevel;
        
        public Borland.Vcl.TEdit NewTitleEdit;
        
        public Borland.Vcl.TLabel Label3;
        
        /// <summary>
        /// Runs the unit's class constructor, so that unit-level initialisation has happened before
        /// any dialog instance is built.
        /// </summary>
        static TAddPositionDlg() {
            RuntimeHelpers.RunClassConstructor(typeof(global::AddPositionDlgUnit.Units.AddPositionDlgUnit).TypeHandle);
        }
        
        public TAddPositionDlg(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TAddPositionDlg(global::System.ComponentModel.Component AOwner, int Dummy = 0, [In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 AFlags = 0) : base(AOwner, Dummy, AFlags) {
        }
        
        public void NewTitleEditExit(object Sender) {
            Borland.Delphi.Units.System.CSkipCR(NewTitleEdit.Text, "");
        }
        
        /// <summary>
        /// Key 13 is the carriage return sent by Enter. Setting Key to 0 stops the edit from
        /// receiving it, and the exit handler runs in its place.
        /// </summary>
        public void NewTitleEditKeyPress(object Sender, ref char Key) {
            if ((Key == 13)) {
                Key = ((char)(0));
                this.NewTitleEditExit(null);
            }
        }
        
        [Borland.Delphi.TMethodAttribute(((global::System.Byte)(4)))]
        public static string ShowDlg(TAddPositionDlg.xd Self) {
            // The dialog has no owner, so nothing else frees it; the finally block does. ResultStr
            // stays null unless ShowModal returns mrOk, so Cancel or closing the window yields
            // null rather than an empty string.
            TAddPositionDlg Dlg = new TAddPositionDlg(null);
            string ResultStr = default(string);
            try {
                if ((Dlg.ShowModal() == ((int)(TModalResult.mrOk)))) {
                    ResultStr = Dlg.NewTitleEdit.Text;
                }
            }
            finally {
                Dlg.Free();
            }
            return ResultStr;
        }
    }
}
namespace AddPositionDlgUnit.Units {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    
    [CompilerGlobalScopeAttribute()]
    public sealed partial class AddPositionDlgUnit {
    }
}
