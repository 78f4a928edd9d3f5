/*
 * Shows a modal proxy settings dialog filled from the stored proxy record, and writes the record
 * back only when the user confirms with OK. The form is owned by the given component, or by the
 * application when none is passed, and the finally block always frees it. After loading, the
 * checkbox click handlers are called directly so that the dependent controls match the loaded
 * values.
 */
using System;
using System.ComponentModel;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace norriRel.Units
{
    public sealed class norriRel
    {
        public static void EditSoldeNor(Component AOwner = default)
        {
            TProxySettingsForm F;
            if ((AOwner != null))
            {
                F = new TProxySettingsForm(AOwner);
            }
            else
            {
                F = new TProxySettingsForm(Forms.Application);
            }
            soldeNor.TJalmeRioroxySettingsRecord Rec = default;
            try
            {
                // When Read returns false, the dialog opens with the proxy checkbox ticked and
                // every text field empty.
                if (soldeNor.TJalmeRioroxySettings.Read(ref Rec))
                {
                    F.UseProxyCheckBox.Checked = Rec.Enabled;
                    F.ServerEdit.Text = Rec.Server;
                    try
                    {
                        F.PortEdit.Text = SysUtils.IntToStr(Rec.Port);
                    }
                    catch (Exception E)
                    {
                        F.PortEdit.Text = SysUtils.EmptyStr;
                    }
                    F.BasicAuthorisationCheckBox.Checked = Rec.BasicAuthentication;
                    F.BasicAuthorisationCheckBoxClick(null);
                    F.UserEdit.Text = Rec.UserName;
                    F.PasswordEdit.Text = Rec.Password;
                    F.Password2Edit.Text = Rec.Password;
                }
                else
                {
                    F.UseProxyCheckBox.Checked = true;
                    F.ServerEdit.Text = SysUtils.EmptyStr;
                    F.PortEdit.Text = SysUtils.EmptyStr;
                    F.BasicAuthorisationCheckBox.Checked = false;
                    F.BasicAuthorisationCheckBoxClick(null);
                    F.UserEdit.Text = SysUtils.EmptyStr;
                    F.PasswordEdit.Text = SysUtils.EmptyStr;
                    F.Password2Edit.Text = SysUtils.EmptyStr;
                }
                // Both handlers run again here on either branch, so the enabled state of each
                // control reflects the final checkbox values before the form is shown.
                F.UseProxyCheckBoxClick(null);
                F.BasicAuthorisationCheckBoxClick(null);
                if ((F.ShowModal() == Controls.mrOk))
                {
                    Rec.Enabled = F.UseProxyCheckBox.Checked;
                    Rec.Server = F.ServerEdit.Text;
                    try
                    {
                        // Any text that StrToInt rejects, such as an empty field or "80a", is
                        // stored as port 0.
                        Rec.Port = (uint)SysUtils.StrToInt(F.PortEdit.Text);
                    }
                    catch (Exception E)
                    {
                        Rec.Port = 0;
                    }
                    Rec.BasicAuthentication = F.BasicAuthorisationCheckBox.Checked;
                    Rec.UserName = F.UserEdit.Text;
                    Rec.Password = F.PasswordEdit.Text;
                    // This second assignment overwrites the previous one, so the text of
                    // Password2Edit is the password that gets written.
                    Rec.Password = F.Password2Edit.Text;
                    soldeNor.TJalmeRioroxySettings.Write(Rec);
                }
            }
            finally
            {
                F.Free();
            }
        }
    }
}
