/*
 * Shows a modal dialog that removes one case from a case limiter only after the user enters an
 * unlock key that matches a random number shown on screen. ShowDlg creates the form and calls
 * Init, which stores the limiter, the case list and the index, draws FKeyNumber and fills the
 * captions. ShowDlg then runs ShowModal and frees the form. OkButtonClick checks the typed key
 * against FKeyNumber through TCaseLimiter.TransformNumber, purges the case and closes with mrOk on
 * a match, and closes with mrCancel on the third failure.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CaseLimiterUnit;
using CaseLimiterXmlUnit;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace CaseLimiterDeleteFormUnit {
    [TUnitName("CaseLimiterDeleteFormUnit")]
    public partial class TCaseLimiterDeleteForm : TForm {
        // IDE-managed Components
        public TLabel InfoTextLabel; public TLabel KeyLabel; public TEdit UnlockKeyEdit; public TLabel Label3;
        public TButton OkButton; public TButton CancelButton; public TButton ContactButton;

        /// <summary>
        /// Init sets these fields and OkButtonClick reads them, so Init must run before the dialog
        /// is shown.
        /// </summary>
        internal CaseLimiterUnit.TCaseLimiter FCaseLimiter;
        internal IXMLCasesType FCases;
        internal int FIndex;
        internal ushort FKeyNumber;
        /// <summary>
        /// Counts failed OK clicks on this form instance, starting from 0.
        /// </summary>
        internal int FTries;

        public void ContactButtonClick([In] object Sender) {
            THelpSystem.ShowHelp("Contact_Page");
        }

        public void OkButtonClick([In] object Sender) {
            string s;
            int key;
            s = SysUtils.Trim(UnlockKeyEdit.Text);
            if (!SysUtils.TryStrToInt(s, out key)) {
                TMEPMessages.ErrMsg(TErrMsgKind.lcNoRetry, 1500, Licensestrings.Units.Licensestrings.CaseLimiterRemoveError1, "", "");
            }
            // The ushort cast keeps only the low 16 bits, so 70000 is checked as 4464. That value
            // goes through TransformNumber with ak and true, and the result must equal the
            // displayed FKeyNumber.
            if (TCaseLimiter.TransformNumber(TCaseLimiter.ak, (ushort) key, true) == FKeyNumber) {
                FCaseLimiter.PurgeCase(FCases, FIndex);
                ModalResult = TModalResult.mrOk;
            } else {
                TMEPMessages.ErrMsg(TErrMsgKind.lcNoRetry, 1501, Licensestrings.Units.Licensestrings.CaseLimiterRemoveError2, "", "");
            }
            // Any click that does not purge counts as a try. FTries starts at 0, so the third
            // failure gives 3 > 2 and cancels the dialog.
            if (ModalResult != TModalResult.mrOk) {
                FTries++;
                if (FTries > 2) {
                    ModalResult = TModalResult.mrCancel;
                }
            }
        }

        internal void Init(CaseLimiterUnit.TCaseLimiter aCaseLimiter, IXMLCasesType aCases, int aIndex) {
            FCaseLimiter = aCaseLimiter;
            FCases = aCases;
            FIndex = aIndex;
            byte[] randomBytes = new byte[2];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create()) {
                generator.GetBytes(randomBytes);
            }
            // The modulo maps the raw range 0..65535 onto 0..65534, with 65535 wrapping to 0.
            FKeyNumber = (ushort) (BitConverter.ToUInt16(randomBytes, 0) % 65535);
            // The designed caption texts serve as format templates that receive the case's two
            // descriptions and the key number.
            InfoTextLabel.Caption = SysUtils.Format(InfoTextLabel.Caption, new object[] { FCases[aIndex].Description1, FCases[aIndex].Description2 });
            KeyLabel.Caption = SysUtils.Format(KeyLabel.Caption, new object[] { SysUtils.IntToStr(FKeyNumber) });
        }

        /// <summary>
        /// Returns true only when the dialog ended with mrOk, that is, after a purge. The form has
        /// no owner and is freed in finally, even if Init or ShowModal throws.
        /// </summary>
        public static bool ShowDlg(TCaseLimiterDeleteForm.TCaseLimiterDeleteFormClass Self, CaseLimiterUnit.TCaseLimiter aCaseLimiter, IXMLCasesType aCases, int aIndex) {
            TCaseLimiterDeleteForm DeleteForm = new TCaseLimiterDeleteForm(null);
            try {
                DeleteForm.Init(aCaseLimiter, aCases, aIndex);
                return DeleteForm.ShowModal() == (int) TModalResult.mrOk;
            } finally {
                DeleteForm.Free();
            }
        }

        /// <summary>
        /// Runs the unit class's static initializer before the form type is first used.
        /// </summary>
        static TCaseLimiterDeleteForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterDeleteFormUnit.Units.CaseLimiterDeleteFormUnit).TypeHandle);
        }

        public TCaseLimiterDeleteForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        [TIdentifier("CreateNew")]
        public TCaseLimiterDeleteForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 @as) : base(AOwner, Dummy, @as) {
        }
    }
}
