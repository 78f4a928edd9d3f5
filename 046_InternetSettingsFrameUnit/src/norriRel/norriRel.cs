using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using CYVEVIASettingsUnit.Units;
using HelpSystemUnit.Units;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace norriRel
{
    [Borland.Delphi.TUnitNameAttribute("norriRel")]
    public partial class TProxySettingsForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TBevel TopBevel;
        public Borland.Vcl.TBevel ButtonSectionBevel;
        public Borland.Vcl.TButton CloseButton;
        public Borland.Vcl.TButton OKButton;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TShape Shape;
        public Borland.Vcl.TLabel BoldHeaderLabel;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TPanel MainPanel;
        public Borland.Vcl.TLabel ServerLabel;
        public Borland.Vcl.TLabel PortLabel;
        public Borland.Vcl.TEdit ServerEdit;
        public Borland.Vcl.TEdit PortEdit;
        public Borland.Vcl.TCheckBox BasicAuthorisationCheckBox;
        public Borland.Vcl.TPanel AuthorisationPanel;
        public Borland.Vcl.TLabel UserLabel;
        public Borland.Vcl.TEdit UserEdit;
        public Borland.Vcl.TLabel PasswordLabel;
        public Borland.Vcl.TEdit PasswordEdit;
        public Borland.Vcl.TLabel Password2Label;
        public Borland.Vcl.TEdit Password2Edit;
        public Borland.Vcl.TCheckBox UseProxyCheckBox;
        public Borland.Vcl.TPanel EmbeddedHelpPanel;
        public Borland.Vcl.TImage EmbeddedHelpImage;
        public Borland.Vcl.TLabel EmbeddedHelpLabel;
        /// <summary>
        /// Keeps the authorisation panel in step with both check boxes. Its controls are active
        /// only when proxy use and basic authorisation are both checked.
        /// </summary>
        public void BasicAuthorisationCheckBoxClick(object Sender)
        {
            {
                int firstIndex = 0;
                {
                    int lastIndex = AuthorisationPanel.ControlCount - 1;
                    int I = firstIndex;
                    if (lastIndex >= I)
                    {
                        // The do/while runs from 0 to ControlCount - 1. The outer check skips the
                        // loop when the panel has no controls, which would otherwise start at
                        // index 0 on an empty collection.
                        do
                        {
                            // Controls whose names start with "EmbeddedHelp" are shown or hidden
                            // rather than enabled or disabled, so the help text disappears instead
                            // of greying out. The name match ignores case.
                            if (Borland.Vcl.Units.StrUtils.StartsText("EmbeddedHelp", AuthorisationPanel.get_Controls(I).Name))
                            {
                                AuthorisationPanel.get_Controls(I).Visible = BasicAuthorisationCheckBox.Checked && UseProxyCheckBox.Checked;
                            }
                            else
                            {
                                AuthorisationPanel.get_Controls(I).Enabled = BasicAuthorisationCheckBox.Checked && UseProxyCheckBox.Checked;
                            }
                        }
                        while (I++ != lastIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only text that StrToInt can parse. Anything else, including an empty box, beeps
        /// and clears the field, so an invalid port never stays in the edit after focus leaves it.
        /// </summary>
        public void PortEditExit(object Sender)
        {
            try
            {
                Borland.Vcl.Units.SysUtils.StrToInt(PortEdit.Text);
            }
            catch (System.Exception)
            {
                Borland.Vcl.Units.SysUtils.Beep();
                PortEdit.Text = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
        }

        /// <summary>
        /// Turning proxy use on or off first enables or disables every control on the main panel.
        /// It then applies the same combined rule as BasicAuthorisationCheckBoxClick to the
        /// authorisation panel.
        /// </summary>
        public void UseProxyCheckBoxClick(object Sender)
        {
            {
                int firstMainIndex = 0;
                {
                    int lastMainIndex = MainPanel.ControlCount - 1;
                    int I = firstMainIndex;
                    if (lastMainIndex >= I)
                    {
                        do
                        {
                            MainPanel.get_Controls(I).Enabled = UseProxyCheckBox.Checked;
                        }
                        while (I++ != lastMainIndex);
                    }
                }
                // This repeats the authorisation-panel loop so that unchecking proxy use also
                // hides the embedded help, even while basic authorisation stays checked.
                int firstAuthIndex = 0;
                {
                    int lastAuthIndex = AuthorisationPanel.ControlCount - 1;
                    int I = firstAuthIndex;
                    if (lastAuthIndex >= I)
                    {
                        do
                        {
                            if (Borland.Vcl.Units.StrUtils.StartsText("EmbeddedHelp", AuthorisationPanel.get_Controls(I).Name))
                            {
                                AuthorisationPanel.get_Controls(I).Visible = BasicAuthorisationCheckBox.Checked && UseProxyCheckBox.Checked;
                            }
                            else
                            {
                                AuthorisationPanel.get_Controls(I).Enabled = BasicAuthorisationCheckBox.Checked && UseProxyCheckBox.Checked;
                            }
                        }
                        while (I++ != lastAuthIndex);
                    }
                }
            }
        }

        /// <summary>
        /// The dialog closes with OK only when both password boxes match. Two empty boxes match, so
        /// a proxy with no password can still be confirmed.
        /// </summary>
        public void OKButtonClick(object Sender)
        {
            if (PasswordEdit.Text == Password2Edit.Text)
            {
                ModalResult = Borland.Vcl.TModalResult.OK;
            }
            else
            {
                // On a mismatch both boxes are cleared so the user retypes both passwords.
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Medium, 2900, Borland.Delphi.Units.System.LoadResString(typeof(InternetConnectionStrings.Units.InternetConnectionStrings), InternetConnectionStrings.Units.InternetConnectionStrings.QuestionPasswordDontMatch), @"", @"");
                PasswordEdit.Text = Borland.Vcl.Units.SysUtils.EmptyStr;
                Password2Edit.Text = Borland.Vcl.Units.SysUtils.EmptyStr;
                // SetFocus on a disabled control would fail, so focus moves only when the password
                // box is enabled.
                if (PasswordEdit.Enabled)
                {
                    PasswordEdit.SetFocus();
                }
            }
        }

        public void HelpButtonClick(object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp(@"Http_proxy_DLG");
        }

        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            // 112 is the virtual-key code for F1. Help opens only when no Shift, Ctrl or Alt
            // modifier is held.
            if ((Key == 112) && (Shift == default(Borland.Vcl.TShiftState)))
            {
                HelpButtonClick(Sender);
            }
        }

        public void FormShow(object Sender)
        {
            // Gives the help panel its own background instead of the parent's.
            EmbeddedHelpPanel.ParentBackground = false;
        }

        /// <summary>
        /// Forces the unit class norriRel.Units.norriRel to initialise before the form type is used.
        /// </summary>
        static TProxySettingsForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(norriRel.Units.norriRel).TypeHandle);
        }

        public TProxySettingsForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
