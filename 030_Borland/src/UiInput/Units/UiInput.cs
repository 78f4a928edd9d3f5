/*
 * Shows a modal string input dialog and, when a history Id is given, keeps an input history for
 * it. InputBox forwards to HelpInputBox with no help key. HelpInputBox builds a TInputDlg, uses a
 * plain edit for HistId 0 or a combo box filled from _UiVar.HistList otherwise, lays out the
 * buttons and label, shows the form, and copies the text back only on OK, adding new combo entries
 * through UiHist.AddHistory. The form is freed in a finally block on every path.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using _UiVar.Units;

namespace UiInput.Units
{
    /// <summary>Unit to implement string Input Dialog and History, intended to replace VCL Dialog's InputDlg</summary>
    public sealed class UiInput
    {
        /// <summary>
        /// Option bits for AOptions, tested with a bitwise and, so they combine: 3 is ib_EchoOff
        /// together with ib_NoCancel, and ib_Default sets neither.
        /// </summary>
        public const byte ib_Default = 0;
        public const byte ib_EchoOff = 1;
        public const byte ib_NoCancel = 2;

        /// <summary>
        /// An empty KeyStr leaves the help button's visibility and HelpKeyStr as the form sets
        /// them.
        /// </summary>
        public static ushort InputBox([In] string ACaption, [In] string LabelText, ref string InputText, byte MaxLength, byte HistId, TValidFunc Eval_Callback, ushort AOptions)
        {
            return HelpInputBox(ACaption, LabelText, ref InputText, MaxLength, HistId, Eval_Callback, AOptions, "");
        }

        /// <summary>Input Dialog Box and History</summary>
        public static ushort HelpInputBox([In] string ACaption, [In] string LabelText, ref string InputText, byte MaxLength, byte HistId, TValidFunc Eval_Callback, ushort AOptions, [In] string KeyStr)
        {
            TInputDlg Form = new TInputDlg(null);
            _UiVar.THistItem InputHist = null;
            ushort Result = 0;
            try
            {
                int i = 0, endn = 0;
                // HistId 0 selects the plain edit and keeps no history; ib_EchoOff takes effect
                // only on this path, masking typed characters with an asterisk. Any other Id uses
                // the combo box, and EchoOff has no effect there.
                if (HistId == 0)
                {
                    Form.InputComboBox.Visible = false;
                    Form.InputEdit.Text = InputText;
                    Form.InputEdit.MaxLength = MaxLength;
                    if ((AOptions & ib_EchoOff) != 0)
                        Form.InputEdit.PasswordChar = '*';
                }
                else
                {
                    Form.InputEdit.Visible = false;
                    Form.InputComboBox.Text = InputText;
                    Form.InputComboBox.MaxLength = MaxLength;
                    // When no history group exists for the Id, the combo list stays empty;
                    // otherwise entries are added in their stored order.
                    InputHist = _UiVar.Units._UiVar.HistList.GetHistItem(HistId);
                    if (InputHist != null)
                        for (i = 0, endn = InputHist.TransRec.Strings.Count - 1; i <= endn; i++)
                            Form.InputComboBox.Items.Add(InputHist.TransRec.Strings[i]);
                }
                Form._Eval_CallBack = Eval_Callback;
                Form._HistId = HistId;
                Form.Caption = ACaption;
                Form.InputLabel.Caption = LabelText;
                if (!string.IsNullOrEmpty(KeyStr))
                {
                    Form.HelpButton.Visible = true;
                    Form.HelpKeyStr = KeyStr;
                }
                // Closes the gap left by a hidden help button by moving OK to Cancel's place and
                // Cancel to Help's. If, say, OK, Cancel and Help sit at Left 140, 220 and 300, OK
                // moves to 220 and Cancel to 300.
                if (!Form.HelpButton.Visible)
                {
                    Form.OKButton.Left = Form.CancelButton.Left;
                    Form.CancelButton.Left = Form.HelpButton.Left;
                }
                // Runs after the help shift, so OK takes whatever place Cancel then holds: 300 in
                // the example above when help is hidden, 220 when it is shown. The Close item of
                // the form's system menu is also grayed and disabled.
                if ((AOptions & ib_NoCancel) != 0)
                {
                    Form.OKButton.Left = Form.CancelButton.Left;
                    Form.CancelButton.Visible = false;
                    nint SysMenu = Borland.Vcl.Units.Windows.GetSystemMenu(Form.Handle, false);
                    Borland.Vcl.Units.Windows.EnableMenuItem(SysMenu, Borland.Vcl.Units.Windows.SC_CLOSE, Borland.Vcl.Units.Windows.MF_BYCOMMAND | Borland.Vcl.Units.Windows.MF_GRAYED | Borland.Vcl.Units.Windows.MF_DISABLED);
                }
                // With AutoSize on, the label resizes to its text. Any height beyond 14 pushes the
                // inputs and buttons down and makes the form taller by the same amount, so a label
                // 27 high moves each of them down by 13.
                Form.InputLabel.AutoSize = true;
                if (Form.InputLabel.Height > 14)
                {
                    Form.InputComboBox.Top = Form.InputComboBox.Top + Form.InputLabel.Height - 14;
                    Form.InputEdit.Top = Form.InputEdit.Top + Form.InputLabel.Height - 14;
                    Form.OKButton.Top = Form.OKButton.Top + Form.InputLabel.Height - 14;
                    Form.CancelButton.Top = Form.CancelButton.Top + Form.InputLabel.Height - 14;
                    Form.HelpButton.Top = Form.HelpButton.Top + Form.InputLabel.Height - 14;
                    Form.Height = Form.Height + Form.InputLabel.Height - 14;
                }
                // Only mrOk sets Result to 1 and writes InputText, so any other close leaves
                // InputText as it was passed in and returns 0.
                Form.ShowModal();
                if (Form.ModalResult == Borland.Vcl.Units.Controls.mrOk)
                {
                    Result = 1;
                    if (HistId == 0)
                        InputText = Form.InputEdit.Text;
                    else
                    {
                        InputText = Form.InputComboBox.Text;
                        // Found stays false when no history group exists, so the first accepted
                        // entry for a new Id goes to AddHistory, which creates the group.
                        bool Found = false;
                        if (InputHist != null)
                            for (i = 0, endn = InputHist.TransRec.Strings.Count - 1; i <= endn; i++)
                            {
                                // An entry counts as present when __n5c13c701d68c16d38d30a747
                                // returns zero for it and the combo text; only text that matches
                                // no entry is passed on, so this path does not add an existing
                                // entry again.
                                Found = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Form.InputComboBox.Text, InputHist.TransRec.Strings[i]) == 0;
                                if (Found)
                                    break;
                            }
                        if (!Found)
                            UiHist.Units.UiHist.AddHistory(HistId, Form.InputComboBox.Text);
                    }
                }
            }
            finally
            {
                // Runs even when setup or ShowModal throws, so the form is released on every path.
                Form.Free();
            }
            return Result;
        }

        public static void Initialization()
        {
        }

        static UiInput()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiInput).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiHist.Units.UiHist).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_UiVar.Units._UiVar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            Initialization();
        }
        private static class TypeReferences
        {
            private static TValidFunc TValidFunc;
            private static TInputDlg TInputDlg;
        }
    }

}
