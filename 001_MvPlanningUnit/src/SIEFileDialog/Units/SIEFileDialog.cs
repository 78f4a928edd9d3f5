/*
 * Shows a modal form that lists two file paths under message-text captions and returns true only
 * when the form closes with result 6.
 */
using System.Windows.Forms;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.CheckLst;

using AuditBasicUnit.Units;
using RePaths.Units;

namespace SIEFileDialog.Units
{
    public sealed class SIEFileDialog 
    {
        /// <summary>
        /// Compared with the value ShowModal returns, and any other result gives false.
        /// </summary>
        private const int ModalResultYes = 6;

        public static bool CreateCheckSIEFileDialog(string Infile1, string Infile2)
        {
            // With a null owner no component frees the form, so the finally block must.
            TSIEFileDialogForm SIEFileDialogForm = new TSIEFileDialogForm(null);
            try
            {


                SIEFileDialogForm.RecentFileLabel.Caption = AuditBasicUnit.TAuditBasic.GetMsgText(323);

                SIEFileDialogForm.RecentFileLabel2.Caption = Infile1;

                SIEFileDialogForm.NewFileLabel.Caption = AuditBasicUnit.TAuditBasic.GetMsgText(324);
                SIEFileDialogForm.NewFileLabel2.Caption = Infile2;

                // Blocks until the user closes the form.
                int btnState = SIEFileDialogForm.ShowModal();

                if (btnState == ModalResultYes)
                    return true;
                else
                    return false;
            }
            finally 
            {
                // Runs on every exit, including exceptions from setting captions or showing the
                // form.
                SIEFileDialogForm.Free();
            }
        }
    }
}
