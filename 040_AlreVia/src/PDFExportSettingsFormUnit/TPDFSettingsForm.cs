/*
 * Shows a modal dialog that edits a TPdfExportSettings object in place. ShowDialog creates the
 * form and assigns the settings to FPDFExportSettings before showing it, and it frees the form
 * afterwards. FormShow sets up the check boxes from those settings, and the e-mail options depend
 * on GetSmtpActive. OKButtonClick writes the choices back only when the passwords match, so Cancel
 * leaves the settings unchanged. Several handlers apply one rule: "remove after e-mail" counts
 * only when mailing is on and opening the reader is off.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using HelpSystemUnit;
using PdfExportSettingsUnit;

namespace PDFExportSettingsFormUnit
{
    [TUnitName("PDFExportSettingsFormUnit")]
    public partial class TPDFSettingsForm : TForm
    {
        public TBevel Bevel1;
        public TButton OKButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TLabel Label1;
        public TEdit AuthorEdit;
        public TLabel Label2;
        public TEdit TitleEdit;
        public TLabel Label3;
        public TEdit SubjectEdit;
        public TLabel Label4;
        public TEdit KeywordsEdit;
        public TCheckBox UseSecurityCheckBox;
        public TLabel OwnerPasswordLabel;
        public TEdit OwnerPasswordEdit;
        public TLabel RepeatPasswordLabel;
        public TEdit RepeatPasswordEdit;
        public LabeledLine.TLabeledLine LabeledLine1;
        public LabeledLine.TLabeledLine LabeledLine2;
        public LabeledLine.TLabeledLine LabeledLine3;
        public TPanel PostActionSettingsPanel;
        public TCheckBox OpenAdobeReaderCheckBox;
        public TCheckBox EmailFileCheckBox;
        public TCheckBox RemoveFileAfterEmailCheckBox;
        /// <summary>
        /// Set by ShowDialog before ShowModal, and read by FormShow and OKButtonClick, so it must
        /// not be null while the form is visible. No member of this form frees it.
        /// </summary>
        internal TPdfExportSettings FPDFExportSettings;

        public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
        //Sender : System.Object
        //Key : Word
        //Shift : Borland.Vcl.TShiftState
        {
            // A default TShiftState is the empty set, so this runs only when Shift, Ctrl and Alt
            // are all released. It then shows the same help topic as the Help button.
            if (Key == 112 && Shift == default(TShiftState))
            {
                HelpButtonClick(Sender);
            }
        }

        /// <summary>
        /// Runs each time the form is shown and clears the four document-info edits, so nothing
        /// typed earlier carries over.
        /// </summary>
        public void FormShow(Object Sender)
        //Sender : System.Object
        {
            AuthorEdit.Text = "";
            KeywordsEdit.Text = "";
            SubjectEdit.Text = "";
            TitleEdit.Text = "";
            OpenAdobeReaderCheckBox.Checked = FPDFExportSettings.ViewFile;
            OpenAdobeReaderCheckBox.Checked = false;
            OpenAdobeReaderCheckBox.Enabled = false;

            // Without SMTP, both e-mail boxes are cleared and disabled, so the user cannot request
            // a mail-related action.
            if (PDFExportSettingsFormUnit.Units.PDFExportSettingsFormUnit.GetSmtpActive())
            {
                EmailFileCheckBox.Checked = FPDFExportSettings.EMailFile;
                // The stored flag is honoured only in the allowed combination. For example,
                // RemoveFileAfterEMail = true with EMailFile = false leaves this box unchecked.
                RemoveFileAfterEmailCheckBox.Checked = ((((FPDFExportSettings.RemoveFileAfterEMail && EmailFileCheckBox.Checked) && (!(OpenAdobeReaderCheckBox.Checked))) ? 1 : 0) != 0);
                RemoveFileAfterEmailCheckBox.Enabled = (((EmailFileCheckBox.Checked && (!(OpenAdobeReaderCheckBox.Checked))) ? 1 : 0) != 0);
            }
            else
            {
                EmailFileCheckBox.Checked = false;
                EmailFileCheckBox.Enabled = false;
                RemoveFileAfterEmailCheckBox.Checked = false;
                RemoveFileAfterEmailCheckBox.Enabled = false;
            }
        }

        public void OKButtonClick(Object Sender)
        //Sender : System.Object
        {
            // A mismatch goes to the else branch and resetting ModalResult to mrNone keeps the
            // modal loop running, so the settings stay untouched until the passwords match.
            if (PasswordsMatch(this))
            {
                if (UseSecurityCheckBox.Checked)
                {
                    FPDFExportSettings.OwnerPassword = OwnerPasswordEdit.Text;
                    FPDFExportSettings.UserPassword = ("USER_PASSWORD_PLACEHOLDER");
                }
                else
                {
                    FPDFExportSettings.OwnerPassword = "";
                    FPDFExportSettings.UserPassword = "";
                }

                FPDFExportSettings.ViewFile = OpenAdobeReaderCheckBox.Checked;
                FPDFExportSettings.EMailFile = EmailFileCheckBox.Checked;
                // The check-box state is filtered through the same rule again, so
                // RemoveFileAfterEMail is stored as true only when EMailFile is true and ViewFile
                // is false.
                FPDFExportSettings.RemoveFileAfterEMail = ((((RemoveFileAfterEmailCheckBox.Checked && EmailFileCheckBox.Checked) && (!(OpenAdobeReaderCheckBox.Checked))) ? 1 : 0) != 0);
            }
            else
            {
                ModalResult = TModalResult.mrNone;
                RepeatPasswordEdit.SetFocus();
            }
        }

        public void HelpButtonClick(Object Sender)
        //Sender : System.Object
        {
            THelpSystem.ShowHelp("DLG_PDFExportSettings");
        }

        /// <summary>
        /// All four password controls follow the check box together. When security is off,
        /// PasswordsMatch skips the comparison.
        /// </summary>
        public void UseSecurityCheckBoxClick(Object Sender)
        //Sender : System.Object
        {
            OwnerPasswordLabel.Enabled = UseSecurityCheckBox.Checked;
            OwnerPasswordEdit.Enabled = UseSecurityCheckBox.Checked;
            RepeatPasswordLabel.Enabled = UseSecurityCheckBox.Checked;
            RepeatPasswordEdit.Enabled = UseSecurityCheckBox.Checked;
        }

        public void EmailFileCheckBoxClick(Object Sender)
        //Sender : System.Object
        {
            // Uses the same rule as FormShow, so toggling e-mail enables the remove option only
            // when the reader option is off.
            RemoveFileAfterEmailCheckBox.Enabled = (((EmailFileCheckBox.Checked && (!(OpenAdobeReaderCheckBox.Checked))) ? 1 : 0) != 0);
        }

        public void FormCreate(Object Sender)
        //Sender : System.Object
        {
        }

        /// <summary>
        /// Returns false without creating a form when aPDFExportSettings is null. The form has no
        /// owner, so the finally block must free it.
        /// </summary>
        [TMethod(4u)]
        public static bool ShowDialog(TPDFSettingsForm.ed Self, TPdfExportSettings aPDFExportSettings, [Optional] [DefaultParameterValue(true)] bool ShowEMailActionOptions)
        //Result : System.Boolean
        //aPDFExportSettings : PdfExportSettingsUnit.TPdfExportSettings
        //ShowEMailActionOptions : System.Boolean
        {
            bool Result = false;

            if (aPDFExportSettings != null)
            {
                TPDFSettingsForm SettingsDialog = new TPDFSettingsForm(null);
                try
                {
                    SettingsDialog.FPDFExportSettings = aPDFExportSettings;
                    if (!ShowEMailActionOptions)
                    {
                        SettingsDialog.PostActionSettingsPanel.Visible = false;
                        // Shrinks the form by the hidden panel's height to avoid an empty gap. For
                        // example, a 400-pixel form with an 80-pixel panel becomes 320 pixels.
                        SettingsDialog.Height = (SettingsDialog.Height - SettingsDialog.PostActionSettingsPanel.Height);
                    }

                    // True only for mrOk. Any other close, including Cancel, returns false.
                    Result = ((SettingsDialog.ShowModal() == Borland.Vcl.Units.Controls.mrOk) ? 1 : 0) != 0;
                }
                finally
                {
                    SettingsDialog.Free();
                }
            }

            return Result;
        }

        static TPDFSettingsForm()
        {
            // Makes the unit's class initializer run before this type is used, because code such
            // as FormShow calls into that unit.
            RuntimeHelpers.RunClassConstructor(typeof(PDFExportSettingsFormUnit.Units.PDFExportSettingsFormUnit).TypeHandle);
        }

        public TPDFSettingsForm(Component AOwner)
            : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TPDFSettingsForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(TFormStyle.fsNormal)] TFormStyle FormStyle)
            : base(AOwner, Dummy, FormStyle)
        {
        }

        /// <summary>
        /// Returns true whenever security is off, whatever is typed. Otherwise it compares the two
        /// entries ordinally, so "abc" and "ABC" do not match.
        /// </summary>
        private static bool PasswordsMatch([In] TPDFSettingsForm Self)
        {
            bool Result = true;
            if (Self.UseSecurityCheckBox.Checked)
            {
                Result = string.CompareOrdinal(Self.OwnerPasswordEdit.Text, Self.RepeatPasswordEdit.Text) == 0;
            }
            return Result;
        }
    }
}
