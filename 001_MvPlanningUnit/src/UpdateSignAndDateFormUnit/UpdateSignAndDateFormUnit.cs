/*
 * A modal dialog for editing a signature and date record and six check box options. ShowDlg copies
 * the record into the controls and shows the form. Only when OK is pressed does it write the
 * controls back, turning the two texts into byte buffers in the record. Before OK can close the
 * form, FormCloseQuery checks that the signature is shorter than 7 characters and that the date is
 * valid. F1, or the Help button, opens the dialog's help topic.
 */
namespace UpdateSignAndDateFormUnit {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Drawing;
    
    [Borland.Delphi.TUnitNameAttribute("UpdateSignAndDateFormUnit")]
    public partial class TUpdateSignAndDateForm : Borland.Vcl.TForm {
        
        public Borland.Vcl.TPanel Button_Panel;
        
        public Borland.Vcl.TButton OKButton;
        
        public Borland.Vcl.TButton CancelButton;
        
        public Borland.Vcl.TButton HelpButton;
        
        public Borland.Vcl.TPanel Options_Panel;
        
        public Borland.Vcl.TCheckBox OtherFormsCheckBox;
        
        public Borland.Vcl.TCheckBox AuditPlanningCheckBox;
        
        public Borland.Vcl.TCheckBox BookkeepingRoutinesCheckBox;
        
        public Borland.Vcl.TCheckBox RoutineDescriptionCheckBox;
        
        public Borland.Vcl.TCheckBox CompanyDescriptionCheckBox;
        
        public Borland.Vcl.TCheckBox IndependentAnalyzeCheckBox;
        
        public Borland.Vcl.TLabel Label3;
        
        public Borland.Vcl.TLabel Label1;
        
        public Borland.Vcl.TEdit SignEdit;
        
        public Borland.Vcl.TLabel Label2;
        
        public Borland.Vcl.TEdit DateEdit;
        
        public Borland.Vcl.TBevel Bevel1;
        
        static TUpdateSignAndDateForm() {
            RuntimeHelpers.RunClassConstructor(typeof(global::UpdateSignAndDateFormUnit.Units.UpdateSignAndDateFormUnit).TypeHandle);
        }
        
        public TUpdateSignAndDateForm(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TUpdateSignAndDateForm(global::System.ComponentModel.Component AOwner, int Dummy = 0, [In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 AFlags = 0) : base(AOwner, Dummy, AFlags) {
        }
        
        public void HelpButtonClick(object Sender) {
            HelpSystemUnit.THelpSystem.ShowHelp("UpdateSignAndDate_DLG");
        }
        
        /// <summary>
        /// Key 112 is the F1 virtual key. Requiring an empty shift state means Shift+F1, Ctrl+F1
        /// and the like are ignored.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            if (((Key == 112) 
                        && (Shift == 0))) {
                this.HelpButtonClick(Sender);
            }
        }
        
        /// <summary>
        /// Checks run only for mrOk, so Cancel always closes. A null signature counts as length 0.
        /// "ABCDEFG" (7 characters) is refused and "ABCDEF" passes. The date is checked only after
        /// the signature passes, so the user sees one message at a time, and CanClose = false keeps
        /// the form open.
        /// </summary>
        public void FormCloseQuery(object Sender, ref bool CanClose) {
            if ((this.ModalResult == TModalResult.mrOk)) {
                if ((this.SignEdit.Text?.Length ?? 0) >= 7) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekInfo, 2100, AuditBasicUnit.TAuditBasic.GetMsgText(2), "", "");
                    CanClose = false;
                } else {
                    if ((CYVEVIADateUnit.TCyveviaDate.IsValidDate(CYVEVIADateUnit.TCyveviaDate.mpDMYfb, this.DateEdit.Text) == false)) {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekInfo, 2100, AuditBasicUnit.TAuditBasic.GetMsgText(3), "", "");
                        CanClose = false;
                    }
                }
            }
        }
        
        [Borland.Delphi.TMethodAttribute(((System.Byte)(4)))]
        public static bool ShowDlg(TUpdateSignAndDateForm.xc Self, ref TUpdateSignAndDateOptions SignDate_Data) {
            TUpdateSignAndDateForm DLG = new TUpdateSignAndDateForm(null);
            bool ResultBool;
            try {
                DLG.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
                DLG.IndependentAnalyzeCheckBox.Checked = SignDate_Data.IndependentAnalyze;
                DLG.CompanyDescriptionCheckBox.Checked = SignDate_Data.CompanyDescription;
                DLG.RoutineDescriptionCheckBox.Checked = SignDate_Data.RoutineDescription;
                DLG.BookkeepingRoutinesCheckBox.Checked = SignDate_Data.BookkeepingRoutines;
                DLG.AuditPlanningCheckBox.Checked = SignDate_Data.AuditPlanning;
                DLG.OtherFormsCheckBox.Checked = SignDate_Data.OtherForms;
                // CStr turns the record's Signum buffer into a string for the edit box, and the
                // next line does the same for the date.
                DLG.SignEdit.Text = Borland.Delphi.Units.System.CStr(SignDate_Data.Signum);
                DLG.DateEdit.Text = Borland.Delphi.Units.System.CStr(SignDate_Data.Date);
                ResultBool = (DLG.ShowModal() == ((int)(TModalResult.mrOk)));
                if (ResultBool) {
                    SignDate_Data.IndependentAnalyze = DLG.IndependentAnalyzeCheckBox.Checked;
                    SignDate_Data.CompanyDescription = DLG.CompanyDescriptionCheckBox.Checked;
                    SignDate_Data.RoutineDescription = DLG.RoutineDescriptionCheckBox.Checked;
                    SignDate_Data.BookkeepingRoutines = DLG.BookkeepingRoutinesCheckBox.Checked;
                    SignDate_Data.AuditPlanning = DLG.AuditPlanningCheckBox.Checked;
                    SignDate_Data.OtherForms = DLG.OtherFormsCheckBox.Checked;
                    // Each text is first written by CString into a 256-byte buffer with a limit of
                    // 255. That buffer is then passed to StrCopy with a limit of 100 into the
                    // record field. The date goes through the same two steps.
                    string tmpStr0 = DLG.SignEdit.Text;
                    byte[] tmpStr1 = new byte[255 + 1];
                    Borland.Delphi.Units.System.CString(ref tmpStr1, 255, tmpStr0);
                    Borland.Delphi.Units.System.StrCopy(ref SignDate_Data.Signum, tmpStr1, 100);
                    string tmpStr2 = DLG.DateEdit.Text;
                    byte[] tmpStr3 = new byte[255 + 1];
                    Borland.Delphi.Units.System.CString(ref tmpStr3, 255, tmpStr2);
                    Borland.Delphi.Units.System.StrCopy(ref SignDate_Data.Date, tmpStr3, 100);
                }
            }
            finally {
                // The form has no owner, so it is freed here whether ShowModal returned or threw.
                DLG.Free();
            }
            return ResultBool;
        }
    }
}
namespace UpdateSignAndDateFormUnit.Units {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Drawing;
    
    [CompilerGlobalScopeAttribute()]
    public sealed partial class UpdateSignAndDateFormUnit {
    }
}
